namespace PriteRex.Dal.UserInfo
{
    using System;

    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// ユーザ名とパスワードが合った通常状態のユーザ
    /// </summary>
    public class ValidationUserDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// グループIDを取得または設定する。
        /// </summary>
        public string UserGroup { get; set; }

        /// <summary>
        /// ニックネームを取得または設定する。
        /// </summary>
        public string FriendlyName { get; set; }

        /// <summary>
        /// パスワードを最後に変えた日時を取得または設定する。
        /// </summary>
        public DateTime LastChangePasswordDate { get; set; }
    }

    #endregion
}
