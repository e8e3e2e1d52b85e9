namespace PriteRex.Dal.NewsLetter.News
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// PostCountDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class PostCountDalProcess : FetchProcessParam
    {
        /// <summary>
        /// タグID(0 は全タグ)を取得または設定する。
        /// </summary>
        public int TagID { get; set; }
    }

    #endregion
}
