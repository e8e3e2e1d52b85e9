/*
 * Concrete user control over SylarelUserControlBase that adds only a parameterless constructor.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    public class UserControl : SylarelUserControlBase
    {
        #region Public Constractor/Destructor
        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public UserControl()
        { }
        #endregion
    }
}
