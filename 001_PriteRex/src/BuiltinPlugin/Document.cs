using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Text;
using System.Web.UI.HtmlControls;
using System.Web;
using PriteRex.Utility;
using PriteRex.Logic.NewsLetter.News;
using PriteRex.Plugin;
using SYLAREL.Core;

namespace PriteRex.BuiltinPlugin
{
    /// <summary>
    /// ++Document(tagId)++ : shows the tag's news as documents, each with its title, date and content.
    /// </summary>
    class Document : ContentPluginBase, IContentInlinePlugin
    {
        public string RegionString
        {
            get { return @"^(Document\()(\s*[0-9]{1,}\s*|\s*[0-9]{1,}\s*[,]\s*[0-9]{1,}\s*)(\))$"; }
        }

        public List<Control> ConvertControls(params string[] param)
        {
            return new List<Control>() { (Control)(getContent(param)) };
        }

        private LiteralControl getContent(string[] param)
        {
            StringBuilder sb = new StringBuilder();

            HtmlLink link = new HtmlLink();
            link.Href = CaSettings.SkinDirectory + "NewsLetter.css";
            link.Attributes.Add("rel", "stylesheet");
            link.Attributes.Add("type", "text/css");
            PageInstance.Header.Controls.Add(link);

            int tagID = Convert.ToInt32(param[0].Trim());

            ListNewsForDisplayBizProcess bizProcess = new ListNewsForDisplayBizProcess();
            bizProcess.TagID = tagID;
            if (param.Length == 2)
                bizProcess.SelectCount = Convert.ToInt32(param[1].Trim());

            ListNewsForDisplayBizResult result = (ListNewsForDisplayBizResult)new ListNewsForDisplayBizLogic().Execute(bizProcess);

            string pageId = HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(HttpContext.Current.Request.QueryString["PageId"]));
            string cn = SupportCulture.GetCultureFromUrl();
            if (string.IsNullOrEmpty(cn)) cn = CaSettings.PageDefaultCulture;

            sb.Append("<div class=documentTag>\r\n");
            sb.Append("<div class=newsTagTitle><div style='float: left'>" + result.TagName + "</div>");
            sb.Append("<div style='clear: right; float: right;'>");
            if (param.Length == 2 && result.DataList.Count < result.TotalPostCount)
                sb.Append("<a href='NewsTag.aspx?NewsTagID=" + tagID + "&PageID=" + pageId + "'>More</a>&nbsp;&nbsp;");
            sb.Append("<a href=\"" + UrlPathUtil.RootPath + "Rss2.0.aspx?PageID=" + pageId + "&Culture=" + cn + "&Target=QuickPost&ID=" + tagID + "\">");
            sb.Append("<img src=\"" + UrlPathUtil.RootPath + "App_Themes/Default/Images/System/rss.jpg\" height=\"15\" /></a>");
            sb.Append("</div><div style='clear: both'></div></div>\r\n");
            foreach (ListNewsForDisplayBizResultElement element in result.DataList)
            {
                sb.Append("<div class=document>\r\n");
                sb.Append("<h3><a href='News.aspx?NewsID=" + element.NewsID + "&NewsTagID=" + tagID + "&PageId=" + pageId + "'>"
                    + element.NewsTitle + "</a></h3>\r\n");
                sb.Append("<div class=documentDate>" + DateTime.Parse(element.RegDatetime).ToString("yyyy年MM月dd日 HH:mm:ss") + "</div>\r\n");
                sb.Append("<div class=documentContent>" + StringUtility.StringDecode(element.NewsContent) + "</div>\r\n");
                sb.Append("</div>\r\n");
            }
            sb.Append("</div>\r\n");

            return new LiteralControl(sb.ToString());
        }
    }
}
