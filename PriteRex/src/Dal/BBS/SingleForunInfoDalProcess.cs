namespace PriteRex.Dal.BBS
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// SingleForunInfoDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class SingleForunInfoDalProcess : FetchProcessParam
    {
        /// <summary>
        /// フォーラムIDを取得または設定する。
        /// </summary>
        public string ID { get; set; }
    }

    #endregion
}
