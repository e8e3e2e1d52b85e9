/*
 * Menu table control that adds nothing to the shared table layout; it only carries a
 * CurrentRowCount counter, kept as an ordinary property and not stored in view state.
 */
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Web.UI;


namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// メニューテーブル
    /// </summary>
    [SupportsEventValidation]
    [ToolboxData("<{0}:MenuTable ID='MenuTable' Text='MenuTable' runat=\"server\" />")]
    public class MenuTable : SylarelTableBase
    {
        public MenuTable()
        {
        }

        /// <summary>
        /// ページが追加し終えた行の数
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int CurrentRowCount { get; set; }
    }
}
