/*
 * Base for staff-only pages: OnInit throws a Forbidden SylarelException unless the user is signed
 * in and their group is in CaSettings.InternalPageUserGroup. The check comes before base.OnInit,
 * so the page's Init handlers never run for a rejected user.
 */
namespace PriteRex.Pages
{
    using System;
    using SYLAREL.Core;
    using SYLAREL.Web.Pages;

    /// <summary>
    /// 社内ページの基類
    /// サインインしていてグループが CaSettings.InternalPageUserGroup のどれかのユーザーだけが開ける
    /// </summary>
    public abstract class InternalPage : SylarelPageBase
    {
        /// <summary>
        /// 初期化：社内のユーザーでなければ接続禁止
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            UserPrincipal user = ClientInfoContext.Current.UserPrincipal;
            if (!user.IsLogined || !CaSettings.InternalPageUserGroup.Contains(user.UserGroup))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Forbidden };
            }
            base.OnInit(e);
        }
    }
}
