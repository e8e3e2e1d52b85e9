using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SYLAREL.Core;
namespace SYLAREL.Web.Controls
{
    public enum MenuTableDisplayType
    {
        RowDisplay = 1,
        ColumnDisplay
    }
}
