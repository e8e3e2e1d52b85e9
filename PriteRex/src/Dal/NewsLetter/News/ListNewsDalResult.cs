namespace PriteRex.Dal.NewsLetter.News
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// ListNewsDalFetch用の結果格納値クラス
    /// </summary>
    public class ListNewsDalResult : DalSelectResult
    {
        /// <summary>
        /// タグ名を取得または設定する。
        /// </summary>
        public string TagName { get; set; }
    }

    #endregion
}
