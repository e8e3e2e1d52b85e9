namespace PriteRex.Logic.NewsLetter.NewsTags
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// UpdateTagBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class UpdateTagBizProcess : BizProcessParm
    {
        /// <summary>タグID</summary>
        public string TagID { get; set; }

        /// <summary>新しいタグ名</summary>
        public string TagName { get; set; }
    }
}
