namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// UserListDalFetch用の結果格納値クラス
    /// </summary>
    public class UserListDalResult : DalSelectResult
    {
    }

    #endregion
}
