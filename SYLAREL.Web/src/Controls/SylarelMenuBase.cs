/*
 * Abstract base that ties the standard Menu to the project's IWebControl and ISylarelControl
 * interfaces.
 */
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Controls
{
    public abstract class SylarelMenuBase : Menu, IWebControl , SYLAREL.UI.ISylarelControl
    {
        protected SylarelMenuBase()
        { }
    }
}
