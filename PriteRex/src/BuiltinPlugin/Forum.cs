/*
 * Renders a forum's thread list wherever page content holds a marker such as "Forum(3)" or
 * "Forum(3, 20)", which RegionString matches. ConvertControls validates the Page query value and
 * fetches one page of threads through ListPostThreadBizLogic. It passes the thread total to the
 * page divider and adds Forum.css to the page header. It then returns one LiteralControl holding a
 * new-thread link, an RSS link and the table built by threadList, which fills two HTML templates
 * read from disk.
 */
namespace PriteRex.BuiltinPlugin
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;

    using PriteRex.Plugin;

    using PriteRex.Logic.PostThread;

    using PriteRex.Utility;

    using SYLAREL.Core;
    using SYLAREL.IO;

    #region

    #endregion

    /// <summary>
    /// フォーラム表示の制御文字
    /// </summary>
    internal class Forum : ContentPluginBase, IContentInlinePlugin
    {
        /// <summary>
        /// Overwritten on every ConvertControls call from the Page query value, so it only holds
        /// the page number of the current request.
        /// </summary>
        private int QueryString_PageIndex;

        public string RegionString
        { 
            get
            {
                // Anchored pattern with group 1 "Forum(", group 2 either one integer or two
                // comma-separated integers (spaces allowed around each), and group 3 ")". For
                // example "Forum( 3 , 20 )" matches, while "Forum(3,)" and "Forum(3,20,1)" do not.
                return @"^(Forum\()(\s*[0-9]{1,}\s*|\s*[0-9]{1,}\s*[,]\s*[0-9]{1,}\s*)(\))$";
            }
        }

        /// <summary>
        /// Execute a plugin and returns controls
        /// </summary>
        /// <param name="param">String included in a plugin specification</param>
        /// <returns>After execution of a plugin List &lt;System.Web.UI.Control &gt; </returns>
        public List<Control> ConvertControls(params string[] param)
        {
            // Rejects a non-integer Page value before any data is read, throwing a NotMatch
            // SylarelException with the AdminE0002 message.
            if (!Validate.ValidateInteger(HttpContext.Current.Request.QueryString["Page"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.NotMatch
                };
            }
            // Convert.ToInt32 turns a null string into 0, and the next step maps page 0 to page 1.
            QueryString_PageIndex = Convert.ToInt32(HttpContext.Current.Request.QueryString["Page"]);

            int forumId = Convert.ToInt32(param[0].Trim());
            // The first parameter is the forum id. A second parameter overrides the page size;
            // otherwise CaSettings.ForumPageSize is used.
            int maxcount = param.Length == 2 ? Convert.ToInt32(param[1].Trim()) : CaSettings.ForumPageSize;

            var linkCss = new HtmlLink(); 
            linkCss.Href = CaSettings.SkinDirectory + "Forum.css";
            linkCss.Attributes.Add("rel", "stylesheet");
            linkCss.Attributes.Add("type", "text/css");

            PageInstance.Header.Controls.Add(linkCss);

            var returnString = new StringBuilder();

            // フォーラム作成、表示
            int pageIndex = QueryString_PageIndex == 0 ? 1 : QueryString_PageIndex;
            var bizParam = new ListPostThreadBizProcess();
            bizParam.ForumId = forumId;
            bizParam.PageIndex = pageIndex;
            bizParam.OnePageMaxItemsCount = maxcount;

            var biz = new ListPostThreadBizLogic();
            var result = (ListPostThreadBizResult)biz.Execute(bizParam);

            // The divider gets the same maxcount used for the query, so its page boundaries match
            // the fetched page of threads.
            PageDividerControl.Visible = true;

            // PageDividerを作成
            PageDividerControl.ItemCount = result.TotalThreadCount;
            PageDividerControl.OnePageMaxItemCount = maxcount;

            // Encoded once and reused in the new-thread link, the RSS link and every thread line.
            string pageIdParam = HttpUtility.UrlEncode(HttpContext.Current.Request.QueryString["PageId"]);

            returnString.Append("<div style='float: right;'>");

            returnString.Append(string.Format(@"<a href=""PushlishThread.aspx?Action=Insert&ForumId={0}&PageId={1}"">{2}</a>", 
                forumId, 
                pageIdParam,
                MessageManager.GetValue("PageD0042")));

            string cultureString = SupportCulture.GetCultureFromUrl();
            // Falls back to the default culture, so the RSS link always carries a Culture value.
            if (string.IsNullOrEmpty(cultureString)) cultureString = CaSettings.PageDefaultCulture;

            returnString.Append(@"&nbsp;&nbsp;<a href=""");
            returnString.Append(UrlPathUtil.RootPath);
            returnString.Append("Rss2.0.aspx?PageID=");
            returnString.Append(pageIdParam);
            returnString.Append("&Culture=");
            returnString.Append(cultureString);
            returnString.Append("&Target=Forum");
            returnString.Append("&ID=");
            returnString.Append(forumId);
            returnString.Append(@"""><img src=""" + UrlPathUtil.RootPath + @"App_Themes/Default/Images/System/rss.jpg"" height=""15"" /></a>");
            returnString.Append("</div><br />");
            returnString.Append(threadList(result, pageIdParam));

            var returnControlList = new List<Control>();
            returnControlList.Add(new LiteralControl(returnString.ToString()));

            return returnControlList;
        }

        /// <summary>
        /// スレッドの一覧の表（Blog はスレッドを記事として表示する）
        /// </summary>
        protected virtual string threadList(ListPostThreadBizResult result, string pageIdParam)
        {
            // FrameのテンプレートHTMLを読み込む
            string frameTemplatePath = HttpContext.Current.Server.MapPath(@"~/bin/BuiltinPlugin/Template/ForumFrame.html");
            // Both templates are read from disk on each render. They are string.Format patterns,
            // so any literal brace in them must be doubled or the Format calls throw
            // FormatException.
            string frame = FileIO.ReadWholeFile(frameTemplatePath);

            string lineTemplatePath = HttpContext.Current.Server.MapPath(@"~/bin/BuiltinPlugin/Template/ForumLine.html");
            string item = FileIO.ReadWholeFile(lineTemplatePath);

            var threadBuilder = new StringBuilder();
            foreach (ListPostThreadBizResultElement threadResult in result.DataList)
            {
                // Line template slots: {0} thread ID, {1} forum ID, {2} encoded PageId, {3} title,
                // {4} click count, {5} reply count.
                threadBuilder.Append(string.Format(item,
                                                   threadResult.ID,
                                                   threadResult.ForumId,
                                                   pageIdParam,
                                                   threadResult.PostTitle,
                                                   threadResult.ClickCount,
                                                   threadResult.ReplyCount));
            }

            // Frame slots {0} to {2} take the three column captions and {3} the joined rows; an
            // empty DataList leaves {3} empty.
            return string.Format(frame,
                MessageManager.GetValue("PageD0043"),
                MessageManager.GetValue("PageD0044"),
                MessageManager.GetValue("PageD0045"),
                threadBuilder.ToString());
        }
    }
}
