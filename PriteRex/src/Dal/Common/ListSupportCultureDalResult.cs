namespace PriteRex.Dal.Common
{
    #region

    using SYLAREL.DataAccess;

    #endregion

    /// <summary>
    /// ListSupportCultureDalFetch用の結果格納値クラス。
    /// </summary>
    public class ListSupportCultureDalResult : DalSelectResult
    {
    }
}
