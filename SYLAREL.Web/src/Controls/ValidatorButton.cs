using System.ComponentModel;
using System.Web.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// 検証するボタン（ValidatorTextBoxと組み合わせて、ページの検証を行ってからクリックイベントを実行する）
    /// </summary>
    [ToolboxData("<{0}:ValidatorButton ID='ValidatorButton' Text='ValidatorButton' runat=\"server\" />")]
    [DefaultEvent("Click")]
    [ValidationProperty("Text")]
    [DefaultProperty("Text")]
    [SupportsEventValidation]
    [ControlValueProperty("Text")]
    public class ValidatorButton : SylarelButtonBase
    {
    }
}
