/*
 * Gives the library's base button a concrete server control for the toolbox, with Text as its
 * default, validated and control-value property and Click as its default event.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// Zxrボタンクラス
    /// </summary>
    [ToolboxData("<{0}:Button ID='Button' Text='Button' runat=\"server\" />")]
    [DefaultEvent("Click")]
    [ValidationProperty("Text")]
    [DefaultProperty("Text")]
    [SupportsEventValidation]
    [ControlValueProperty("Text")]
    public  class Button : SylarelButtonBase
    {
        public Button():base()
        {
            
        }
    }
}
