/*
 * Serves an RSS 2.0 feed for either a news tag or a forum, chosen by the Target query parameter,
 * as hand-built XML text. Page_Init validates and stores Target, ID, Culture and PageID, and
 * Page_Load then dispatches to the quick-post or forum writer. Each writer first loads the page
 * named by PageID and extracts the plugin targets in its contents. It refuses with a page error
 * unless one target references ID, so a feed is issued only for items placed on that page. It then
 * fetches data through the business-logic classes, concatenates channel and item elements, and
 * writes the string as text/xml before ending the response.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using SYLAREL.Core;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using PriteRex.Logic.NewsLetter.News;
using PriteRex.Logic.BBS;
using PriteRex.Logic.PostThread;
using PriteRex.Plugin;
using PriteRex.Logic.Page;
using PriteRex;
using SYLAREL.BusinessLogic;

namespace WebApplication
{
    public partial class Rss2_0 : System.Web.UI.Page
    {
        #region 参数

        /// <summary>
        /// 目标
        /// </summary>
        private string QueryString_Target = null;

        /// <summary>
        /// ID
        /// </summary>
        private int QueryString_ID = 0;

        /// <summary>
        /// 文化语言
        /// </summary>
        private string QueryString_Culture = null;

        /// <summary>
        /// Page ID
        /// </summary>
        private string QueryString_PageId = null;

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // Runs in Init so the fields are set, or the request has already failed, before
            // Page_Load chooses a writer.
            initQueryString();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Target is compared case-insensitively, so quickpost and QUICKPOST both select the
            // news feed; any other value writes nothing here.
            if (string.Equals(QueryString_Target, "QuickPost", StringComparison.InvariantCultureIgnoreCase))
            {
                // quick post
                writeQuickPostRss();
            }
            else if (string.Equals(QueryString_Target, "Forum", StringComparison.InvariantCultureIgnoreCase))
            {
                // forum
                writeForumRss();
            }
        }

        /// <summary>
        /// RSS
        /// </summary>
        private void writeQuickPostRss()
        {
            #region RSS发行检测

            // Gate: the feed is released only when a plugin target on the page refers to the
            // requested ID.
            bool allowReleaseRss = false;
            // Fetches the page's plugin targets and throws if the page cannot be found.
            var plugins = getPluginAtPage();

            foreach (string item in plugins)
            {
                #region 新闻检测
                // The regex is rebuilt for each target with the ID inlined. For ID 5 it accepts
                // NewsLetter(5) or NewsLetter( 5 , 12 ), that is, the ID alone or followed by a
                // comma and a number, with optional spaces. NewsLetter(15) and NewsLetter(5,) do
                // not match, because of the anchors and the required digits.
                Regex newsTargetString = new Regex(@"^(NewsLetter\()(\s*" + QueryString_ID + "\\s*|\\s*" + QueryString_ID + "\\s*[,]\\s*[0-9]{1,}\\s*)(\\))$");
                Match newsMatch = newsTargetString.Match(item);
                if (newsMatch.Success)
                {
                    allowReleaseRss = true;
                    // The first match is enough; the remaining targets are not examined.
                    break;
                }
                #endregion


                #region 文档检测
                // The same check for Document targets, so a tag placed through either plugin kind
                // qualifies.
                Regex documentTargetString = new Regex(@"^(Document\()(\s*" + QueryString_ID + "\\s*|\\s*" + QueryString_ID + "\\s*[,]\\s*[0-9]{1,}\\s*)(\\))$");
                Match documentMatch = documentTargetString.Match(item);
                if (documentMatch.Success)
                {
                    allowReleaseRss = true;
                    break;
                }
                #endregion
            }
            if (! allowReleaseRss)
            {
                // Also reached when the page has no targets at all, since the list is then empty
                // and the flag stays false.
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = SYLAREL.Core.ErrorType.Page };
            }
            #endregion

            // TagID is the same ID the plugin check accepted. The result supplies the tag name for
            // the channel title and the news list for the items.
            ListNewsForDisplayBizProcess process = new ListNewsForDisplayBizProcess();
            process.TagID = QueryString_ID;

            ListNewsForDisplayBizLogic logic = new ListNewsForDisplayBizLogic();
            ListNewsForDisplayBizResult bizResult = (ListNewsForDisplayBizResult)logic.Execute(process);

            #region 获得LINK URL 前缀
            // Links are relative. With the default culture they get no prefix; otherwise the
            // encoded culture plus a slash is prepended, so Culture=en gives en/News.aspx?...
            string strArgument = string.Empty;
            if (CaSettings.PageDefaultCulture.Equals(QueryString_Culture))
            {
                strArgument = "";
            }
            else
            {
                strArgument = HttpUtility.HtmlEncode(QueryString_Culture) + "/";
            }
            #endregion

            #region 创建XML头部

            string strResult = "";
            // The XML is built by plain string concatenation with each line ending in
            // Environment.NewLine. The slash namespace is declared for the slash:comments element
            // written per item.
            strResult = strResult + @"<?xml version=""1.0""?> " + System.Environment.NewLine;
            strResult = strResult + @"<rss xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""" + System.Environment.NewLine;
            strResult = strResult + @"xmlns:xsd=""http://www.w3.org/2001/XMLSchema""   " + System.Environment.NewLine;
            strResult = strResult + @"xmlns:slash=""http://purl.org/rss/1.0/modules/slash/"" version=""2.0"">" + System.Environment.NewLine;

            strResult = strResult + @"<channel>" + System.Environment.NewLine;
            strResult = strResult + @"<title>" + bizResult.TagName + @"</title> " + System.Environment.NewLine;
            // &#38; is the character reference for an ampersand, so the query-string separators
            // stay valid inside the XML text.
            strResult = strResult + @"<link>" + strArgument + @"NewsTag.aspx?NewsTagID=" + QueryString_ID + @"&#38;PageId=" + QueryString_PageId + @"</link>" + System.Environment.NewLine;
            strResult = strResult + @"<description>コンテンツ</description>" + System.Environment.NewLine;
            // The culture value is HTML-encoded before insertion, since it comes straight from the
            // query string.
            strResult = strResult + @"<language>" + HttpUtility.HtmlEncode(QueryString_Culture) + @"</language>" + System.Environment.NewLine;
            strResult = strResult + @"<generator>www.vendor.example</generator>  " + System.Environment.NewLine;
            strResult = strResult + @"<copyright>www.vendor.example</copyright> " + System.Environment.NewLine;

            #endregion

            #region 写内容

            // One item per news entry, in the order the business logic returned them; an empty
            // list yields a channel with no items.
            foreach (ListNewsForDisplayBizResultElement item in bizResult.DataList)
            {
                strResult = strResult + @"<item>" + System.Environment.NewLine;
                strResult = strResult + @"<title>" + item.NewsTitle + @"</title> " + System.Environment.NewLine;
                strResult = strResult + @"<link>" + strArgument + @"News.aspx?NewsID=" + item.NewsID + @"&#38;NewsTagID=" + QueryString_ID + @"&#38;PageId=" + QueryString_PageId + @"</link> " + System.Environment.NewLine;
                strResult = strResult + @"<author /> " + System.Environment.NewLine;
                // The news ID doubles as the guid, so items are identified by number rather than
                // by URL.
                strResult = strResult + @"<guid>" + item.NewsID + @"</guid>   " + System.Environment.NewLine;
                // Convert.ToDateTime throws if RegDatetime cannot be read as a date, which aborts
                // the feed; otherwise it is written as year-month-day hours:minutes.
                strResult = strResult + @"<pubDate>" + Convert.ToDateTime(item.RegDatetime).ToString("yyyy-MM-dd HH:mm") + @"</pubDate> " + System.Environment.NewLine;
                // The comment count is written as a constant 0 for every item.
                strResult = strResult + @"<slash:comments>0</slash:comments>    " + System.Environment.NewLine;
                strResult = strResult + @"<description>" + item.NewsContent + @"</description>"+ System.Environment.NewLine;
                strResult = strResult + @"</item>" + System.Environment.NewLine;
            }
            #endregion

            #region 创建XML下部

            strResult = strResult + @"</channel>" + System.Environment.NewLine;
            strResult = strResult + @"</rss>" + System.Environment.NewLine;

            #endregion

            // --------------  response start

            Response.ClearContent();
            // Preceded by ClearContent, which drops buffered output so the body holds only the
            // XML; the content type marks it as XML for feed readers.
            Response.ContentType = "text/xml";
            Response.Write(strResult);
            // Response.End stops further processing, so the page's own markup is never rendered
            // after the feed.
            Response.End();

            // -------------- response end
        }

        /// <summary>
        /// RSS
        /// </summary>
        private void writeForumRss()
        {
            #region RSS发行检测

            // The same gate as the news feed, but accepting Forum(...) or Blog(...) targets that
            // carry the requested ID.
            bool allowReleaseRss = false;
            var plugins = getPluginAtPage();

            foreach (string item in plugins)
            {
                #region 论坛检测
                // For ID 3 this matches Forum(3) or Forum(3, 8); a Blog(3) target is then checked
                // with the same pattern.
                Regex forumTargetString = new Regex(@"^(Forum\()(\s*" + QueryString_ID + "\\s*|\\s*" + QueryString_ID + "\\s*[,]\\s*[0-9]{1,}\\s*)(\\))$");
                Match forumMatch = forumTargetString.Match(item);
                if (forumMatch.Success)
                {
                    allowReleaseRss = true;
                    break;
                }
                #endregion


                #region 博客检测
                Regex blogTargetString = new Regex(@"^(Blog\()(\s*" + QueryString_ID + "\\s*|\\s*" + QueryString_ID + "\\s*[,]\\s*[0-9]{1,}\\s*)(\\))$");
                Match blogMatch = blogTargetString.Match(item);
                if (blogMatch.Success)
                {
                    allowReleaseRss = true;
                    break;
                }
                #endregion
            }
            if (!allowReleaseRss)
            {
                // Refused when no forum or blog target on the page names this ID.
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = SYLAREL.Core.ErrorType.Page };
            }
            #endregion

            // Looks up the forum by the same ID to get its name for the channel title.
            SingleForunInfoBizProcess forumProcess = new SingleForunInfoBizProcess();
            forumProcess.ID = QueryString_ID;

            SingleForunInfoBizLogic forumLogic = new SingleForunInfoBizLogic();
            SingleForunInfoBizResult forumResult = (SingleForunInfoBizResult)forumLogic.Execute(forumProcess);

            #region 获得贴子列表

            // The thread list is paged: PageIndex 0 with 20 items per page yields the first page
            // of at most 20 threads.
            ListPostThreadBizProcess threadProcess = new ListPostThreadBizProcess();
            threadProcess.ForumId = QueryString_ID;
            threadProcess.PageIndex = 0;
            threadProcess.OnePageMaxItemsCount = 20;        // the latest 20 threads

            ListPostThreadBizLogic threadLogic = new ListPostThreadBizLogic();
            ListPostThreadBizResult threadResult = (ListPostThreadBizResult)threadLogic.Execute(threadProcess);

            #endregion

            #region 获得LINK URL 前缀
            string strArgument = string.Empty;
            if (CaSettings.PageDefaultCulture.Equals(QueryString_Culture))
            {
                strArgument = "";
            }
            else
            {
                strArgument = HttpUtility.HtmlEncode(QueryString_Culture) + "/";
            }
            #endregion

            #region 创建XML头部

            string strResult = "";
            strResult = strResult + @"<?xml version=""1.0""?> " + System.Environment.NewLine;
            strResult = strResult + @"<rss xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""" + System.Environment.NewLine;
            strResult = strResult + @"xmlns:xsd=""http://www.w3.org/2001/XMLSchema""   " + System.Environment.NewLine;
            strResult = strResult + @"xmlns:slash=""http://purl.org/rss/1.0/modules/slash/"" version=""2.0"">" + System.Environment.NewLine;

            strResult = strResult + @"<channel>" + System.Environment.NewLine;
            // The forum name is HTML-encoded before it becomes the channel title.
            strResult = strResult + @"<title>" + HttpUtility.HtmlEncode(forumResult.ForumName) + @"</title> " + System.Environment.NewLine;
            // The channel link points at the hosting page itself rather than at a forum-specific
            // URL.
            strResult = strResult + @"<link>" + strArgument + @"Page.aspx?PageId=" + QueryString_PageId + @"</link>" + System.Environment.NewLine;
            strResult = strResult + @"<description>コンテンツ</description>" + System.Environment.NewLine;
            strResult = strResult + @"<language>" + HttpUtility.HtmlEncode(QueryString_Culture) + @"</language>" + System.Environment.NewLine;
            strResult = strResult + @"<generator>www.vendor.example</generator>  " + System.Environment.NewLine;
            strResult = strResult + @"<copyright>www.vendor.example</copyright> " + System.Environment.NewLine;

            #endregion

            #region 写内容

            foreach (ListPostThreadBizResultElement item in threadResult.DataList)
            {
                strResult = strResult + @"<item>" + System.Environment.NewLine;
                strResult = strResult + @"<title>" + item.PostTitle + @"</title> " + System.Environment.NewLine;
                // Each thread link carries the thread ID, the forum ID and the page ID, joined
                // with &#38; like the news links.
                strResult = strResult + @"<link>" + strArgument + @"ForumThread.aspx?ThreadId=" + item.ID + @"&#38;ForumId=" + QueryString_ID + @"&#38;PageId=" + QueryString_PageId + @"</link> " + System.Environment.NewLine;
                strResult = strResult + @"<author /> " + System.Environment.NewLine;
                strResult = strResult + @"<guid>" + item.ID + @"</guid>   " + System.Environment.NewLine;
                // PostDatetime is converted and formatted the same way as the news dates and
                // throws the same way on unreadable values.
                strResult = strResult + @"<pubDate>" + Convert.ToDateTime(item.PostDatetime).ToString("yyyy-MM-dd HH:mm") + @"</pubDate> " + System.Environment.NewLine;
                strResult = strResult + @"<slash:comments>0</slash:comments>    " + System.Environment.NewLine;
                strResult = strResult + @"<description>" + item.PostContent + @"</description>" + System.Environment.NewLine;
                strResult = strResult + @"</item>" + System.Environment.NewLine;
            }
            #endregion

            #region 创建XML下部

            // Closes the channel and rss elements opened in the header; the document is complete
            // only after these two lines.
            strResult = strResult + @"</channel>" + System.Environment.NewLine;
            strResult = strResult + @"</rss>" + System.Environment.NewLine;



            #endregion

            // --------------  response start

            Response.ClearContent();
            Response.ContentType = "text/xml";
            Response.Write(strResult);
            Response.End();

            // -------------- response end
        }

        #region 获得在指定页面上的插件

        /// <summary>
        /// 获得在指定页面上的插件
        /// </summary>
        /// <returns></returns>
        private List<string> getPluginAtPage()
        {
            // Loads the page whose ID came from the PageID parameter. Its stored contents hold the
            // plugin target strings that both feed writers match against.
            GetSinglePageBizProcess p = new GetSinglePageBizProcess();
            p.ID = QueryString_PageId;

            BizLogic l = new GetSinglePageBizLogic();
            GetSinglePageBizResult r = (GetSinglePageBizResult)l.Execute(p);

            // A null result means no such page, which is treated as a bad request.
            if (r == null)
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = SYLAREL.Core.ErrorType.Page };
            }

            string pageContents = SYLAREL.Core.StringUtility.StringDecode(r.Contents);

            ContentConvertor cvt = new ContentConvertor();
            List<string> result = new List<string>();

            // Only the odd positions of the GetTargets sequence are kept: for targets a, b, c, d
            // the result is b, d. The counter tracks that position, so the writers' regex checks
            // see only these kept entries.
            int i = 0;
            foreach (string item in cvt.GetTargets(pageContents))
            {
                if (i % 2 != 0)
                    result.Add(item);

                i++;
            }

            return result;
        }

        #endregion

        #region InitQueryString

        /// <summary>
        /// Validates each parameter in turn and throws a page-type error on the first one that
        /// fails.
        /// </summary>
        private void initQueryString()
        {
            #region Check "Target"

            // Target must pass the required check; its value is matched against QuickPost and
            // Forum only in Page_Load.
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["Target"]))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = SYLAREL.Core.ErrorType.Page };
            }


            QueryString_Target = Request.QueryString["Target"];

            #endregion

            #region Check "ID"

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["ID"]))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = SYLAREL.Core.ErrorType.Page };
            }

            // ID has passed the integer check before this conversion.
            QueryString_ID = Convert.ToInt32(Request.QueryString["ID"]);

            // An ID of 0 is treated as 1, so ?ID=0 builds the same regexes and queries as ?ID=1.
            if (QueryString_ID == 0)
            {
                QueryString_ID = 1;
            }
            #endregion

            #region Check "Culture"

            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["Culture"]))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = SYLAREL.Core.ErrorType.Page };
            }

            QueryString_Culture = Request.QueryString["Culture"];

            #endregion

            #region Check "PageID"

            // PageID is checked as an integer but kept as the original string. It is assigned
            // as-is to the page lookup's ID and inserted into every link.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["PageID"]))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = SYLAREL.Core.ErrorType.Page };
            }

            QueryString_PageId = Request.QueryString["PageID"];

            #endregion
        }

        #endregion

    }
}
