using System.Web.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// RadioButtonコントロール
    /// </summary>
    [SupportsEventValidation]
    [ToolboxData("<{0}:RadioButton ID='RadioButton' Text='RadioButton' runat=\"server\" />")]
    public class RadioButton : SylarelRadioButtonBase
    {
    }
}
