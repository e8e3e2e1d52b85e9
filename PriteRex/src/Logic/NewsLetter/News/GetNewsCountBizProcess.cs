namespace PriteRex.Logic.NewsLetter.News
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// GetNewsCountBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class GetNewsCountBizProcess : BizProcessParm
    {
        /// <summary>タグID</summary>
        public string TagID { get; set; }
    }
}
