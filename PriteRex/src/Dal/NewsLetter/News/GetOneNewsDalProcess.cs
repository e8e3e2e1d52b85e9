namespace PriteRex.Dal.NewsLetter.News
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// GetOneNewsDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class GetOneNewsDalProcess : FetchProcessParam
    {
        /// <summary>ニュースID</summary>
        public string NewsID { get; set; }
    }
}
