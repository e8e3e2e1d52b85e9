namespace PriteRex.Dal.NewsLetter.NewsTags
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// UpdateTagDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class UpdateTagDalProcess : FetchProcessParam
    {
        /// <summary>タグID</summary>
        public string TagID { get; set; }

        /// <summary>タグ名</summary>
        public string TagName { get; set; }
    }
}
