/*
 * Shows a JavaScript alert on the current ASP.NET response, optionally followed by navigation to a
 * URL. Both overloads build one script string, with the message and URL encoded for single-quoted
 * JavaScript literals. When the handler is a Page, the script is registered as a startup script;
 * otherwise it is written straight into the response.
 */
using System.Web;
using System.Web.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// ページにメッセージボックス（JavaScriptのalert）を表示する
    /// </summary>
    public static class WebMessageBox
    {
        /// <summary>
        /// メッセージを表示する
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void Show(string message)
        {
            Show(message, null);
        }

        /// <summary>
        /// メッセージを表示してから、指定したURLへ遷移する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="url">遷移先のURL（nullか空なら遷移しない）</param>
        public static void Show(string message, string url)
        {
            string script = "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');";
            if (!string.IsNullOrEmpty(url))
            {
                script += "location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';";
            }

            // ページがあれば、ページの表示が終わってから実行されるスクリプトとして登録する
            Page page = HttpContext.Current.Handler as Page;
            if (page != null)
            {
                // The script text is also the registration key, so the same message and URL shown
                // twice in one request registers only once.
                page.ClientScript.RegisterStartupScript(typeof(WebMessageBox), script, script, true);
            }
            else
            {
                HttpContext.Current.Response.Write("<script type=\"text/javascript\">" + script + "</script>");
            }
        }
    }
}
