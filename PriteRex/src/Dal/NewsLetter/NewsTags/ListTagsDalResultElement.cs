namespace PriteRex.Dal.NewsLetter.NewsTags
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ListTagsDalFetch の結果（タグ一つ）
    /// </summary>
    public class ListTagsDalResultElement : DalSelectResultElement
    {
        /// <summary>タグID</summary>
        public string TagID { get; set; }

        /// <summary>タグ名</summary>
        public string TagName { get; set; }
    }
}
