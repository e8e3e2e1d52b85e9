using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

namespace SYLAREL.Web.Controls
{
    #region 文本输入框
    /// <summary>
    /// 文本输入框
    /// </summary>
    [DefaultProperty("Text")]
    [ValidationProperty("Text")]
    [ControlValueProperty("Text")]
    [SupportsEventValidation]
    [ToolboxData("<{0}:TextBox ID='TextBox' runat=\"server\" />")]
    public class TextBox : SylarelTextBoxBase
    {
    }
    #endregion
}
