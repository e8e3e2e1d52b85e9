namespace PriteRex.Dal.PostThread
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// OneThreadDalProcess用のプロセスパラメータクラス
    /// </summary>
    public class OneThreadDalProcess : FetchProcessParam
    {
        /// <summary>
        /// IDを取得または設定する。
        /// </summary>
        public int ThreadId { get; set; }
    }

    #endregion
}
