/*
 * Builds the public site's menu and breadcrumb HTML from the enabled pages of the request's
 * culture. Init loads the page list once per request into HttpContext.Items, and Navigation reads
 * it back. Init must therefore run first in the same request, or Navigation fails on a null list.
 * Navigation walks parent links up from the current page to form the path, then appendMenu renders
 * the menu tree, opening only the branches on that path.
 */
namespace PriteRex.Menu
{
    using System.Collections.Generic;
    using System.Text;
    using System.Web;
    using PriteRex.Logic.Page;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 公開ページのメニューと現在のページまでの道筋
    /// </summary>
    public class PageInfoMenu
    {
        /// <summary>
        /// 要求のページ一覧を置くキー
        /// </summary>
        private const string PAGE_LIST_KEY = "PriteRex.Menu.PageInfoMenu";

        /// <summary>
        /// 要求されたカルチャーの有効なページを読み込む
        /// </summary>
        public static void Init()
        {
            string culture = SupportCulture.GetCultureFromUrl();
            GetPageListBizProcess process = new GetPageListBizProcess();
            // With no supported culture in the address, the default page culture is used.
            process.Culture = string.IsNullOrEmpty(culture) ? CaSettings.PageDefaultCulture : culture;
            process.Status = DataStatus.Enable.ToString();
            GetPageListBizResult result = (GetPageListBizResult)new GetPageListBizLogic().Execute(process);
            HttpContext.Current.Items[PAGE_LIST_KEY] = result.DataList;
        }

        /// <summary>
        /// メニュー（メニューに表示するページ、現在のページまでの子ページを開く）と
        /// 現在のページまでの道筋のHTML
        /// </summary>
        /// <param name="pageId">現在のページのID</param>
        public static string Navigation(int pageId)
        {
            List<GetPageListBizResultElement> pages = (List<GetPageListBizResultElement>)HttpContext.Current.Items[PAGE_LIST_KEY];

            // 現在のページからトップページまで
            List<GetPageListBizResultElement> path = new List<GetPageListBizResultElement>();
            GetPageListBizResultElement current = pages.Find(delegate(GetPageListBizResultElement p) { return p.ID == pageId.ToString(); });
            // Stops when a parent ID matches no page, or when a page repeats, so a parent loop
            // such as 3→4→3 cannot spin forever. Pages 5 (parent 2) and 2 (parent 0) give the path
            // [2, 5].
            while (current != null && !path.Contains(current))
            {
                path.Insert(0, current);
                string parent = current.TopPageId;
                current = pages.Find(delegate(GetPageListBizResultElement p) { return p.ID == parent; });
            }

            StringBuilder html = new StringBuilder();
            // Top-level menu entries are the pages whose TopPageId is "0".
            appendMenu(html, pages, "0", path, pageId.ToString());
            html.Append("<div class=\"PageNavi\">");
            for (int i = 0; i < path.Count; i++)
            {
                if (i > 0) html.Append(" &gt; ");
                // Every path entry but the last is a link, and the current page is plain text. An
                // unknown pageId leaves the path empty and the div empty.
                if (i < path.Count - 1)
                    html.Append("<a href=\"Page.aspx?PageID=" + path[i].ID + "\">" + path[i].DisplayText + "</a>");
                else
                    html.Append("<span>" + path[i].DisplayText + "</span>");
            }
            html.Append("</div>");
            return html.ToString();
        }

        /// <summary>
        /// 親ページの下のメニューを書く（道筋のページは子ページも書く）
        /// </summary>
        private static void appendMenu(StringBuilder html, List<GetPageListBizResultElement> pages, string parentId, List<GetPageListBizResultElement> path, string currentId)
        {
            // A path page that is hidden from the menu is not listed, so its children are never
            // opened.
            List<GetPageListBizResultElement> children = pages.FindAll(delegate(GetPageListBizResultElement p) { return p.TopPageId == parentId && p.IsShowInMenu; });
            if (children.Count == 0)
                return;
            html.Append("<ul class=\"PageMenu\">");
            foreach (GetPageListBizResultElement page in children)
            {
                html.Append(page.ID == currentId ? "<li class=\"Current\">" : "<li>");
                html.Append("<a href=\"Page.aspx?PageID=" + page.ID + "\">" + page.DisplayText + "</a>");
                if (path.Contains(page))
                    appendMenu(html, pages, page.ID, path, currentId);
                html.Append("</li>");
            }
            html.Append("</ul>");
        }
    }
}
