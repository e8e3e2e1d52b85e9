using System.Web.UI.WebControls;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// ログイン画面
    /// </summary>
    public class GenericLogin : Login
    {
    }
}
