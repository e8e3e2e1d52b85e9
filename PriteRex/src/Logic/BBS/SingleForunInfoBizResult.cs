namespace PriteRex.Logic.BBS
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 一つのフォーラムの情報
    /// </summary>
    public class SingleForunInfoBizResult : BizResult
    {
        /// <summary>フォーラム名（入力された文字のまま）</summary>
        public string ForumName { get; set; }
    }
}
