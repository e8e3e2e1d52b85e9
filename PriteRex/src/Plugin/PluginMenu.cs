/*
 * Builds the admin menu's plugin links. Each type in CaContext.Current.PluginManagementList is
 * instantiated as an IPluginManagerPage, and an app-relative URL such as "~/Admin/X.aspx" is made
 * absolute. URL and name are HTML-encoded into one link per line, and no types gives an empty
 * string.
 */
using System;
using System.Text;
using System.Web;

namespace PriteRex.Plugin
{
    /// <summary>
    /// 管理メニューのプラグインの項目
    /// </summary>
    public class PluginMenu
    {
        /// <summary>
        /// CaContext.Current.PluginManagementList の各プラグインの管理ページへのリンク（HTML）
        /// </summary>
        /// <returns>リンクのHTML（プラグインがなければ空）</returns>
        public string GetPluginMenu()
        {
            StringBuilder menu = new StringBuilder();
            foreach (Type type in CaContext.Current.PluginManagementList)
            {
                IPluginManagerPage page = (IPluginManagerPage)Activator.CreateInstance(type, true);
                string url = VirtualPathUtility.IsAppRelative(page.PageUrl) ? VirtualPathUtility.ToAbsolute(page.PageUrl) : page.PageUrl;
                menu.Append("<a href=\"" + HttpUtility.HtmlAttributeEncode(url) + "\">" + HttpUtility.HtmlEncode(page.PageName) + "</a><br />");
            }
            return menu.ToString();
        }
    }
}
