namespace PriteRex.Logic.NewsLetter.NewsTags
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// InsertTagBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class InsertTagBizProcess : BizProcessParm
    {
        /// <summary>タグ名</summary>
        public string TagName { get; set; }
    }
}
