/*
 * Renders a news tag as a full document list for a Document(...) call. NewsLetter supplies the
 * news through listNews and the tag links through appendTagLinks. getContent wraps them in a
 * header plus one block per news item, each with a linked title, a reformatted date and the
 * decoded body, all returned as one LiteralControl.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web;
using PriteRex.Logic.NewsLetter.News;
using PriteRex.Plugin;
using SYLAREL.Core;

namespace PriteRex.BuiltinPlugin
{
    /// <summary>
    /// ++Document(tagId)++ : shows the tag's news as documents, each with its title, date and content.
    /// </summary>
    class Document : NewsLetter, IContentInlinePlugin
    {
        public new string RegionString
        {
            get { return @"^(Document\()(\s*[0-9]{1,}\s*|\s*[0-9]{1,}\s*[,]\s*[0-9]{1,}\s*)(\))$"; }
        }

        protected override LiteralControl getContent(string[] param)
        {
            StringBuilder sb = new StringBuilder();

            // The regex admits only digits and spaces here, so after Trim the conversion gets a
            // plain number.
            int tagID = Convert.ToInt32(param[0].Trim());

            ListNewsForDisplayBizResult result = listNews(param, tagID);

            // The current PageId is URL-encoded and then attribute-encoded before it is passed to
            // appendTagLinks and copied into each News.aspx link.
            string pageId = HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(HttpContext.Current.Request.QueryString["PageId"]));

            sb.Append("<div class=documentTag>\r\n");
            sb.Append("<div class=newsTagTitle><div style='float: left'>" + result.TagName + "</div>");
            sb.Append("<div style='clear: right; float: right;'>");
            appendTagLinks(sb, param, result, tagID, pageId);
            sb.Append("</div><div style='clear: both'></div></div>\r\n");
            foreach (ListNewsForDisplayBizResultElement element in result.DataList)
            {
                sb.Append("<div class=document>\r\n");
                sb.Append("<h3><a href='News.aspx?NewsID=" + element.NewsID + "&NewsTagID=" + tagID + "&PageId=" + pageId + "'>"
                    + element.NewsTitle + "</a></h3>\r\n");
                // RegDatetime is a string parsed with the current culture and rewritten with year,
                // month and day marked by kanji and a 24-hour time.
                sb.Append("<div class=documentDate>" + DateTime.Parse(element.RegDatetime).ToString("yyyy年MM月dd日 HH:mm:ss") + "</div>\r\n");
                sb.Append("<div class=documentContent>" + StringUtility.StringDecode(element.NewsContent) + "</div>\r\n");
                sb.Append("</div>\r\n");
            }
            sb.Append("</div>\r\n");

            return new LiteralControl(sb.ToString());
        }
    }
}
