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

    /// <summary>
    /// フォーラムのスレッドをブログの記事として表示する制御文字（Forum と同じフォーラム）
    /// </summary>
    internal class Blog : ContentPluginBase, IContentInlinePlugin
    {
        public string RegionString
        {
            get
            {
                return @"^(Blog\()(\s*[0-9]{1,}\s*|\s*[0-9]{1,}\s*[,]\s*[0-9]{1,}\s*)(\))$";
            }
        }

        /// <summary>
        /// Execute a plugin and returns controls
        /// </summary>
        /// <param name="param">String included in a plugin specification</param>
        /// <returns>After execution of a plugin List &lt;System.Web.UI.Control &gt; </returns>
        public List<Control> ConvertControls(params string[] param)
        {
            if (!Validate.ValidateInteger(HttpContext.Current.Request.QueryString["Page"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.NotMatch
                };
            }
            int pageIndex = Convert.ToInt32(HttpContext.Current.Request.QueryString["Page"]);

            int forumId = Convert.ToInt32(param[0].Trim());
            int maxcount = param.Length == 2 ? Convert.ToInt32(param[1].Trim()) : CaSettings.ForumPageSize;

            var linkCss = new HtmlLink();
            linkCss.Href = CaSettings.SkinDirectory + "Forum.css";
            linkCss.Attributes.Add("rel", "stylesheet");
            linkCss.Attributes.Add("type", "text/css");
            PageInstance.Header.Controls.Add(linkCss);

            // 記事を取得
            var bizParam = new ListPostThreadBizProcess();
            bizParam.ForumId = forumId;
            bizParam.PageIndex = pageIndex;
            bizParam.OnePageMaxItemsCount = maxcount;
            var result = (ListPostThreadBizResult)new ListPostThreadBizLogic().Execute(bizParam);

            PageDividerControl.Visible = true;
            PageDividerControl.ItemCount = result.TotalThreadCount;
            PageDividerControl.OnePageMaxItemCount = maxcount;

            string item = FileIO.ReadWholeFile(HttpContext.Current.Server.MapPath(@"~/bin/BuiltinPlugin/Template/BlogLine.html"));
            string pageIdParam = HttpUtility.UrlEncode(HttpContext.Current.Request.QueryString["PageId"]);

            var returnString = new StringBuilder();
            returnString.Append("<div style='float: right;'>");
            returnString.Append(string.Format(@"<a href=""PushlishThread.aspx?Action=Insert&ForumId={0}&PageId={1}"">{2}</a>",
                forumId,
                pageIdParam,
                MessageManager.GetValue("PageD0042")));

            string cultureString = SupportCulture.GetCultureFromUrl();
            if (string.IsNullOrEmpty(cultureString)) cultureString = CaSettings.PageDefaultCulture;

            returnString.Append(@"&nbsp;&nbsp;<a href=""");
            returnString.Append(UrlPathUtil.RootPath);
            returnString.Append("Rss2.0.aspx?PageID=" + pageIdParam + "&Culture=" + cultureString + "&Target=Forum&ID=" + forumId);
            returnString.Append(@"""><img src=""" + UrlPathUtil.RootPath + @"App_Themes/Default/Images/System/rss.jpg"" height=""15"" /></a>");
            returnString.Append("</div><br />");

            foreach (ListPostThreadBizResultElement entry in result.DataList)
            {
                returnString.Append(string.Format(item,
                                                  entry.ID,
                                                  entry.ForumId,
                                                  pageIdParam,
                                                  entry.PostTitle,
                                                  entry.PostDatetime,
                                                  StringUtility.StringDecode(entry.PostContent),
                                                  MessageManager.GetValue("PageD0045"),
                                                  entry.ReplyCount));
            }

            var returnControlList = new List<Control>();
            returnControlList.Add(new LiteralControl(returnString.ToString()));
            return returnControlList;
        }
    }
}
