/*
 * Adds a named meta tag to the head of the page handling the current request.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
namespace SYLAREL.Web
{
    /// <summary>
    /// HttpのMetaタグ 作成・出力のクラス。
    /// </summary>
    public class SylarelHttpMeta
    {

        public static void AddMeta(string key, string value)
        {
            var meta = new HtmlMeta();
            meta.Name = key;
            meta.Content = value;
            // The current handler must be a Page whose head is marked runat="server", and the call
            // has to happen before the page renders.
            var page = HttpContext.Current.Handler as Page;
            page.Header.Controls.Add(meta);
        }
    }
}
