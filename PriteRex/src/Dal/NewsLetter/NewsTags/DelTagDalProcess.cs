namespace PriteRex.Dal.NewsLetter.NewsTags
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// DelTagDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class DelTagDalProcess : FetchProcessParam
    {
        /// <summary>タグID</summary>
        public string TagID { get; set; }
    }
}
