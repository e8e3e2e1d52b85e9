/*
 * Declares an empty abstract panel base and a toolbox-ready HidenInfoPanel derived from it, adding
 * nothing to the standard Panel's behaviour.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using SYLAREL.Core;

namespace SYLAREL.Web.Controls
{
    public abstract class SylarelPanelBase : Panel
    {
    }

    /// <summary>
    /// 空白のパネル
    /// </summary>
    [ToolboxData("<{0}:HidenInfoPanel ID='HidenInfoPanel' runat=\"server\" />")]
    [SupportsEventValidation]
    public class HidenInfoPanel : SylarelPanelBase
    {
    }
}
