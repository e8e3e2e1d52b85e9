using System.Web.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelLinkHyperLinkクラス（一覧の項目へのリンク）
    /// </summary>
    [ToolboxData("<{0}:SylarelLinkHyperLink ID='SylarelLinkHyperLink' Text='SylarelLinkHyperLink' runat=\"server\" />")]
    [SupportsEventValidation]
    public class SylarelLinkHyperLink : SylarelHyperLinkBase
    {
    }
}
