using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelDropDownListコントロール
    /// </summary>
    [ToolboxData("<{0}:DropDownList ID='DropDownList' runat=\"server\" />")]
    [SupportsEventValidation]
    public class DropDownList : SylarelDropDownListBase
    {
       
    }
}
