using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// RadioListコントロール
    /// </summary>
    [ToolboxData("<{0}:RadioList ID='RadioList' Text='RadioList' runat=\"server\" />")]
    [SupportsEventValidation]
    public class RadioList : SylarelRadioButtonListBase
    {
    }
}
