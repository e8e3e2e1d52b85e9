using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelLinkButｔｏｎクラス
    /// </summary>
    [ValidationProperty("Text")]
    [DefaultEvent("Click")]
    [ControlValueProperty("Text")]
    [SupportsEventValidation]
    [ToolboxData("<{0}:LinkButton ID='LinkButton' Text='LinkButton' runat=\"server\" />")]
    [DefaultProperty("Text")]
    public class LinkButton : SylarelLinkButtonBase
    {
    }
}
