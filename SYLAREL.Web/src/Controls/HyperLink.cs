/*
 * Gives SylarelHyperLinkBase a concrete, toolbox-ready form, with markup that the designer inserts
 * and event validation support, and adds no behaviour of its own.
 */
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// The ToolboxData template fills {0} with the tag prefix registered for this assembly.
    /// </summary>
    [
    ToolboxData("<{0}:HyperLink ID='HyperLink' Text='HyperLink' runat=\"server\" />"),
    SupportsEventValidation
    ]
    public class HyperLink : SylarelHyperLinkBase
    {
        #region Public Constractor/Destructor
        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public HyperLink()
        { }
        #endregion
    }
}
