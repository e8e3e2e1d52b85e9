/*
 * Link button that redirects after its click handlers run. NavigateUrl is stored in ViewState
 * under a key built from the control ID and falls back to a field when none is stored.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelLinkButtonクラス（クリックされたら、NavigateUrlのページへ遷移する）
    /// </summary>
    [DefaultEvent("Click")]
    [SupportsEventValidation]
    [ToolboxData("<{0}:SylarelLinkButton ID='SylarelLinkButton' Text='SylarelLinkButton' runat=\"server\" />")]
    [DefaultProperty("Text")]
    public class SylarelLinkButton : SylarelLinkButtonBase
    {
        private string navigateUrl_ = "";
        private const string NavigateUrlViewName = "{0}NavigateUrl";

        /// <summary>
        /// 遷移先のURL
        /// </summary>
        [Browsable(true)]
        [DefaultValue("")]
        [Description("クリックされたら遷移するページのURL")]
        [Category("Sylarel")]
        public string NavigateUrl
        {
            get
            {
                var value = this.ViewState[string.Format(NavigateUrlViewName, this.ID)];
                return value == null ? navigateUrl_ : Convert.ToString(value);
            }
            set
            {
                navigateUrl_ = value;
                this.ViewState[string.Format(NavigateUrlViewName, this.ID)] = navigateUrl_;
            }
        }

        /// <summary>
        /// クリックイベントの後、遷移先へリダイレクトする
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // The base click runs first so handlers finish before leaving. ResolveUrl turns
            // "~/List.aspx" into a path under the application root, and the one-argument Redirect
            // ends the current response. An empty NavigateUrl keeps the user on the page.
            base.OnClick(e);
            if (!string.IsNullOrEmpty(NavigateUrl))
            {
                Page.Response.Redirect(ResolveUrl(NavigateUrl));
            }
        }
    }
}
