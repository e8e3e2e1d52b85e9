namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// ユーザ一覧の1行
    /// </summary>
    public class UserListDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// ユーザ名を取得または設定する。
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// ニックネームを取得または設定する。
        /// </summary>
        public string FriendlyName { get; set; }

        /// <summary>
        /// グループID(グループなしは -1)を取得または設定する。
        /// </summary>
        public int UserGroupID { get; set; }

        /// <summary>
        /// グループ名を取得または設定する。
        /// </summary>
        public string UserGroupName { get; set; }
    }

    #endregion
}
