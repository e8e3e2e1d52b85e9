namespace PriteRex.Dal.NewsLetter.News
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// DeleteNewsDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class DeleteNewsDalProcess : FetchProcessParam
    {
        /// <summary>ニュースID</summary>
        public string NewsID { get; set; }
    }
}
