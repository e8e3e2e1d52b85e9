namespace PriteRex.Dal.GroupInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// グループ一覧の1行
    /// </summary>
    public class ListGroupInfoDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// グループIDを取得または設定する。
        /// </summary>
        public string GroupID { get; set; }

        /// <summary>
        /// グループ名を取得または設定する。
        /// </summary>
        public string GroupName { get; set; }
    }

    #endregion
}
