namespace PriteRex.Logic.NewsLetter.NewsTags
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// タグ一つ
    /// </summary>
    public class ListTagsBizResultElement : BizResultElement
    {
        /// <summary>タグID</summary>
        public string TagID { get; set; }

        /// <summary>タグ名</summary>
        public string TagName { get; set; }
    }
}
