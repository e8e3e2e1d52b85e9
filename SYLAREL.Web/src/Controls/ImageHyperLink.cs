/*
 * Replaces the base hyperlink's rendering with a single anchor that wraps an image followed by the
 * link text, with both URLs resolved for the client.
 */
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// ImageHyperLinkクラス
    /// </summary>
    [ToolboxData("<{0}:ImageHyperLink ID='ImageHyperLink' Text='ImageHyperLink' runat=\"server\" />")]
    [SupportsEventValidation]
    public class ImageHyperLink : SylarelHyperLinkBase
    {
        protected override void Render(HtmlTextWriter writer)
        {
            // The width attribute is written only when Width is set, and uses its numeric Value
            // without the unit; Text follows the img tag inside the anchor.
            writer.WriteLine("<a href=\"" + ResolveClientUrl(NavigateUrl) + "\"><img " + (Width.IsEmpty ? "" : "width=\"" + Width.Value.ToString() + "\" ") + "src=\"" + ResolveClientUrl(ImageUrl) + "\"/>" + this.Text+"</a>");
        }       
    }
}
