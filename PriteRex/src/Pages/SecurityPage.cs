/*
 * Base for administrator pages: OnInit throws a Forbidden SylarelException before base.OnInit
 * unless the user is signed in and their group equals CaSettings.AdminPageUserGroup. The
 * comparison is ordinal and case-sensitive, and only this one group is accepted.
 */
namespace PriteRex.Pages
{
    using System;
    using SYLAREL.Core;
    using SYLAREL.Web.Pages;

    /// <summary>
    /// 管理者だけが開けるページの基類
    /// 管理者は、サインインしていてグループが CaSettings.AdminPageUserGroup のユーザー
    /// </summary>
    public abstract class SecurityPage : SylarelPageBase
    {
        /// <summary>
        /// 初期化：管理者でなければ接続禁止
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            UserPrincipal user = ClientInfoContext.Current.UserPrincipal;
            if (!user.IsLogined || !string.Equals(user.UserGroup, CaSettings.AdminPageUserGroup))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Forbidden };
            }
            base.OnInit(e);
        }
    }
}
