namespace PriteRex.Logic.NewsLetter.NewsTags
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// DelTagBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class DelTagBizProcess : BizProcessParm
    {
        /// <summary>タグID</summary>
        public string TagID { get; set; }
    }
}
