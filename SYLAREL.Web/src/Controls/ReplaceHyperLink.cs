using System.Web.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// ReplaceHyperLinkクラス（一覧の項目を編集するページへのリンク）
    /// </summary>
    [ToolboxData("<{0}:ReplaceHyperLink ID='ReplaceHyperLink' Text='ReplaceHyperLink' runat=\"server\" />")]
    [SupportsEventValidation]
    public class ReplaceHyperLink : SylarelHyperLinkBase
    {
    }
}
