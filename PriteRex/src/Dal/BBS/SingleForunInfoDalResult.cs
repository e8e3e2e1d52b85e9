namespace PriteRex.Dal.BBS
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// SingleForunInfoDalFetch用の結果格納値クラス
    /// </summary>
    public class SingleForunInfoDalResult : DalSelectResult
    {
        /// <summary>
        /// フォーラム名を取得または設定する。
        /// </summary>
        public string ForumName { get; set; }
    }

    #endregion
}
