/*
 * Turns a NewsLetter(tag) or NewsLetter(tag, count) marker into an HTML table of news for that
 * tag. ConvertControls hands the captured parameters to getContent. getContent calls listNews,
 * which adds the stylesheet to the page header and fetches the items, then writes a title row
 * (through appendTagLinks) and one dated, linked row per item. The whole table is returned as one
 * LiteralControl.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Text;
using System.Web.UI.HtmlControls;
using System.Web;
using PriteRex.Utility;
using PriteRex.Logic.NewsLetter.News;
using PriteRex.Plugin;

namespace PriteRex.BuiltinPlugin
{
    class NewsLetter : ContentPluginBase, IContentInlinePlugin
    {
        public string RegionString
        {
            // Accepts one integer or two comma-separated integers inside the parentheses, with
            // whitespace around each. For example "NewsLetter( 5 , 3 )" matches, but
            // "NewsLetter(5,)" does not.
            get { return @"^(NewsLetter\()(\s*[0-9]{1,}\s*|\s*[0-9]{1,}\s*[,]\s*[0-9]{1,}\s*)(\))$"; }
        }

        public List<Control> ConvertControls(params string[] param)
        {
            // param holds the tag ID first and optionally an item count; getContent and listNews
            // trim and convert each entry.
            return new List<Control>() { getContent(param) };
        }

        /// <summary>
        /// ニュースの表（Document は同じニュースを記事として表示する）
        /// </summary>
        protected virtual LiteralControl getContent(string[] param)
        {
            StringBuilder sb = new StringBuilder();

            // " 5 " becomes tag 5; Convert.ToInt32 throws on text that is not a number.
            int tagID = Convert.ToInt32(param[0].Trim());

            ListNewsForDisplayBizResult result = listNews(param, tagID);


            string culture = SupportCulture.GetCultureFromUrl();
            if (string.IsNullOrEmpty(culture))
            {
                culture = CaSettings.AdminCulture;
            }

            // PageId is URL-encoded and then attribute-encoded once, and that value is reused in
            // every item href and in the tag links.
            string pageId = HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(HttpContext.Current.Request.QueryString["PageId"]));

            sb.Append("<table border=0 cellpadding=0 cellspacing=0 width=95%>\r\n");
            sb.Append("  <tr>\r\n");
            sb.Append("    <td class=newsTagTitle>\r\n");
            sb.Append("<div style='float: left'>" + result.TagName + "</div>");
            sb.Append("<div style='clear: right; float: right;'>");
            appendTagLinks(sb, param, result, tagID, pageId);
            sb.Append("</div>");
            sb.Append("    </td>\r\n");
            sb.Append("  </tr>\r\n");
            foreach (ListNewsForDisplayBizResultElement element in result.DataList)
            {
                sb.Append("  <tr>\r\n");
                sb.Append("    <td>\r\n");
                // RegDatetime is a string parsed with the current culture, so DateTime.Parse
                // throws if the value cannot be read.
                sb.Append(DateTime.Parse(element.RegDatetime).ToString("yyyy年MM月dd日 HH:mm:ss"));
                sb.Append("&nbsp;&nbsp;&nbsp;<a href='News.aspx?NewsID="
                    + element.NewsID
                    + "&NewsTagID=" + tagID
                    + "&PageId=" + pageId + "'>"
                    + element.NewsTitle
                    + "</a>");
                sb.Append("    </td>\r\n");
                sb.Append("  </tr>\r\n");
                sb.Append("  <tr>\r\n");
                // Each item is followed by a spacer row styled by the newstd class.
                sb.Append("    <td class=newstd>\r\n");
                sb.Append("&nbsp;");
                sb.Append("    </td>\r\n");
                sb.Append("  </tr>\r\n");
            }
            sb.Append("</table>\r\n");

            return new LiteralControl(sb.ToString());
        }

        /// <summary>
        /// スタイルシートをページに加え、タグの最新のニュース（param[1] 件、なければ全件）を取得する
        /// </summary>
        protected ListNewsForDisplayBizResult listNews(string[] param, int tagID)
        {
            HtmlLink link = new HtmlLink();
            link.Href = CaSettings.SkinDirectory + "NewsLetter.css";
            link.Attributes.Add("rel", "stylesheet");
            link.Attributes.Add("type", "text/css");
            // The link is added on each call, so two markers on one page add the stylesheet twice.
            // Page.Header is null when the page has no server-side head.
            PageInstance.Header.Controls.Add(link);

            ListNewsForDisplayBizProcess bizProcess = new ListNewsForDisplayBizProcess();
            bizProcess.TagID = tagID;
            // With no second parameter, SelectCount keeps its default, which the summary describes
            // as all items.
            if (param.Length == 2)
                bizProcess.SelectCount = Convert.ToInt32(param[1].Trim());

            ListNewsForDisplayBizLogic bizLogic = new ListNewsForDisplayBizLogic();

            return (ListNewsForDisplayBizResult)bizLogic.Execute(bizProcess);
        }

        /// <summary>
        /// タグの見出しのリンク：表示しきれないニュースがあれば More（NewsTag.aspx）、そして RSS
        /// </summary>
        protected void appendTagLinks(StringBuilder sb, string[] param, ListNewsForDisplayBizResult result, int tagID, string pageId)
        {
            // More appears only when a count was given and fewer items came back than the tag
            // holds. For example, a count of 3 against a total of 10 shows it.
            if (param.Length == 2 && result.DataList.Count < result.TotalPostCount)
                sb.Append("<a href='NewsTag.aspx?NewsTagID=" + tagID + "&PageID=" + pageId + "'>More</a>&nbsp;&nbsp;");

            string cn = SupportCulture.GetCultureFromUrl();
            // The fallback here is PageDefaultCulture, not the AdminCulture fallback used in
            // getContent.
            if (string.IsNullOrEmpty(cn)) cn = CaSettings.PageDefaultCulture;
            sb.Append("<a href=\"");
            sb.Append(UrlPathUtil.RootPath);
            sb.Append("Rss2.0.aspx?PageID=");
            sb.Append(pageId);
            sb.Append("&Culture=");
            sb.Append(cn);
            sb.Append("&Target=QuickPost");
            sb.Append("&ID=");
            sb.Append(tagID);
            sb.Append("\"><img src=\"" + UrlPathUtil.RootPath + "App_Themes/Default/Images/System/rss.jpg\" height=\"15\" /></a>"); 
        }
    }
}
