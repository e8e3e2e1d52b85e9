/*
 * Concrete label control over SylarelLabelBase, with toolbox markup and event validation support,
 * and no extra behaviour.
 */
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Controls
{
    [
    SupportsEventValidation,
    ToolboxData("<{0}:Label ID='Label' Text='Label' runat=\"server\" />")
    ]
    public class Label : SylarelLabelBase
    {
        #region Public Constractor/Destructor
        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public Label()
        { }
        #endregion
    }
}
