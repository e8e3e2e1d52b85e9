/*
 * Adds an HtmlEncode flag to the standard hyperlink for derived link controls; the flag is kept in
 * view state and defaults to true.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelHyperLinkコントロール
    /// </summary>
    public abstract class SylarelHyperLinkBase : System.Web.UI.WebControls.HyperLink, IWebControl, ISylarelControl
    {
        private bool htmlEncode_ = true;
        private const string HtmlEncodeViewName = "{0}HtmlEncode";

        /// <summary>
        /// HTMLエンコードするかどうかプロパティ
        /// </summary>
        [Browsable(true)]
        [DefaultValue("true")]
        [Description("HTMLエンコードしますか")]
        [Category("Sylarel")]
        public bool HtmlEncode
        {
            get
            {
                // The key embeds the ID, so the stored value is found again only while the ID
                // stays the same; before any assignment the field's default of true is returned.
                var value = this.ViewState[string.Format(HtmlEncodeViewName, this.ID)];
                return value == null ? htmlEncode_ : Convert.ToBoolean(value);
            }
            set
            {
                htmlEncode_ = value;
                this.ViewState[string.Format(HtmlEncodeViewName, this.ID)] = htmlEncode_;
            }
        }
    }
}
