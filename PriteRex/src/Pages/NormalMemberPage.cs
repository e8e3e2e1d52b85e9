/*
 * Base for member-only pages: OnInit sends guests to the login page through LoginTransfer.Transfer
 * before base.OnInit. If Transfer returns, initialisation continues as usual.
 */
namespace PriteRex.Pages
{
    using System;
    using PriteRex.Utility;
    using SYLAREL.Core;
    using SYLAREL.Web.Pages;

    /// <summary>
    /// 会員だけが開けるページの基類
    /// サインインしていなければログイン画面に移る
    /// </summary>
    public abstract class NormalMemberPage : SylarelPageBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            if (!ClientInfoContext.Current.UserPrincipal.IsLogined)
            {
                LoginTransfer.Transfer();
            }
            base.OnInit(e);
        }
    }
}
