using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelRadioButtonコントロール
    /// </summary>
    public abstract class SylarelRadioButtonBase : System.Web.UI.WebControls.RadioButton, IWebControl, ISylarelControl
    {
    }
}
