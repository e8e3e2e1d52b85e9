/*
 * Lists the news items under one tag one page at a time, with an RSS button and a side menu.
 * Page_Init validates the NewsTagID and Page parameters and builds the RSS URL. Page_Load fetches
 * the current page of news, writes an HTML table of links and dates into LabelContent, and sets up
 * the page divider. It then appends side-menu controls for the current culture. AuthValidate
 * accepts hosts whose plugin definitions name this tag id as NewsLetter or Document.
 */
namespace WebApplication.Contents
{
    using System;
    using System.Web;
    using System.Web.UI;
using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using PriteRex;
    using PriteRex.Logic.NewsLetter.News;
    using PriteRex.Pages;
    using PriteRex.Plugin;
    using SYLAREL.BusinessLogic;
    using SYLAREL.Core;
    using SYLAREL.IO;
    using SYLAREL.Web.Controls;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Data;

    public partial class NewsTag : PluginFunctionPage
    {
        private string currentPageTopPage_ = string.Empty;
        private string QueryString_NewsTagID = string.Empty;
        private int QueryString_CurrentPageIndex = 0;

        protected void Page_Init(object sender, EventArgs e)
        {
            HtmlLink cssHtmlLink = new HtmlLink();
            cssHtmlLink.Href = CaSettings.SkinDirectory + "NewsLetter.css";
            cssHtmlLink.Attributes.Add("rel", "stylesheet");
            cssHtmlLink.Attributes.Add("type", "text/css");
            this.Page.Header.Controls.Add(cssHtmlLink);
            this.initQueryString();
            this.initInterface();

            // The culture comes from the URL and falls back to the default culture when empty;
            // Page_Load and InitTagsNews repeat this rule.
            string cultureName = SupportCulture.GetCultureFromUrl();
            if (string.IsNullOrEmpty(cultureName))
            {
                cultureName = CaSettings.PageDefaultCulture;
            }

            // The RSS link reuses the raw PageId and the tag id, targets QuickPost, and carries
            // the resolved culture.
            ImageButtonRss.PostBackUrl = "~/Rss2.0.aspx?PageID=" + HttpContext.Current.Request.QueryString["PageId"]
                + "&Culture=" + cultureName + "&Target=QuickPost&ID=" + this.QueryString_NewsTagID;
        }

        private void initInterface()
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            this.InitTagsNews();
            ContentConvertor contentConvertor = new ContentConvertor();
            string cultureName = (string.IsNullOrEmpty(SupportCulture.GetCultureFromUrl())) ? CaSettings.PageDefaultCulture : SupportCulture.GetCultureFromUrl();
            foreach (Control c in contentConvertor.DynamicSideMenu(CaContext.Current.SideArea[cultureName]))
            {
                this.PlaceHolderSideMenu.Controls.Add(c);
            }
        }

        private void initQueryString()
        {
            if (!SYLAREL.Core.Validate.ValidateInteger(base.Request.QueryString["NewsTagID"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ParameterException };
            }

            // The tag id is kept as the raw string, converted to an int only for the query and
            // inserted as-is into links and the AuthValidate patterns.
            this.QueryString_NewsTagID = base.Request.QueryString["NewsTagID"];

            if (!SYLAREL.Core.Validate.ValidateInteger(base.Request.QueryString["Page"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ParameterException };
            }

            this.QueryString_CurrentPageIndex = Convert.ToInt32(base.Request.QueryString["Page"]);
            // Page 0 is treated as the first page, so Page=0 gives 1 and Page=3 stays 3; an absent
            // Page becomes 0 through Convert.ToInt32 and so also 1.
            this.QueryString_CurrentPageIndex = this.QueryString_CurrentPageIndex == 0 ? 1 : this.QueryString_CurrentPageIndex;
        }

        private void InitTagsNews()
        {
            ListNewsBizProcess bizProcess = new ListNewsBizProcess();
            bizProcess.TagID = Convert.ToInt32(this.QueryString_NewsTagID);
            bizProcess.PageIndex = this.QueryString_CurrentPageIndex;
            bizProcess.OnePageMaxItemsCount = CaSettings.NewsCountInPage;
            ListNewsBizLogic bizLogic = new ListNewsBizLogic();
            ListNewsBizResult bizResult = (ListNewsBizResult)bizLogic.Execute(bizProcess);

            // The divider and the query both use NewsCountInPage, which keeps the divider's pages
            // in step with the items returned, with TotalPostCount as the overall item count.
            this.PageDivider1.OnePageMaxItemCount = CaSettings.NewsCountInPage;
            this.PageDivider1.DispalyPageCount = CaSettings.AdminTablePageDividerDisplayCount;
            this.PageDivider1.ItemCount = bizResult.TotalPostCount;

            string cultureName = SupportCulture.GetCultureFromUrl();
            if (string.IsNullOrEmpty(cultureName))
            {
                cultureName = CaSettings.PageDefaultCulture;
            }

            string tableString = "<table border=0 cellpadding=0 cellspacing=0 width=95%>\r\n";
           
            ListNewsBizResultElement listNewsBizResultElement;
            foreach (BizResultElement bizResultElement in bizResult.DataList)
            {
                listNewsBizResultElement = (ListNewsBizResultElement)bizResultElement;
                tableString += "  <tr>\r\n";
                tableString += "    <td align=left>\r\n";
                // Each title is HTML-encoded and linked to News.aspx, passing the tag and PageId
                // along with the NewsID.
                tableString += "<a href='News.aspx?NewsID=" + listNewsBizResultElement.NewsID + "&NewsTagID=" + this.QueryString_NewsTagID 
                    + "&PageId=" + HttpContext.Current.Request.QueryString["PageId"] + "'>" + HttpUtility.HtmlEncode(listNewsBizResultElement.NewsTitle) + "</a>";
                tableString += "    </td>\r\n";
                tableString += "    <td align=right>\r\n";
                // RegDatetime is a string parsed with DateTime.Parse, which throws a
                // FormatException if the text cannot be parsed; the result is shown in the
                // yyyy年MM月dd日 pattern.
                tableString += DateTime.Parse(listNewsBizResultElement.RegDatetime).ToString("yyyy年MM月dd日");
                tableString += "    </td>\r\n";
                tableString += "  </tr>\r\n";
                tableString += "  <tr>\r\n";
                // Every item gets a second, full-width row holding only a space and the newstd
                // class.
                tableString += "    <td class=newstd colspan=2>\r\n";
                tableString += "&nbsp;";
                tableString += "    </td>\r\n";
                tableString += "  </tr>\r\n";
            }
            tableString += "</table>\r\n";

            LabelContent.Text = tableString;

            // The tag name is encoded before display, in the same way as the news titles.
            DisplayLabelTitle.Text = HttpUtility.HtmlEncode(bizResult.TagName);
        }

        /// <summary>
        /// Uses the same rule as the forum page's AuthValidate: for tag 7, "NewsLetter(7)" or
        /// "Document( 7 , 2 )" match, while "Document(70)" does not. The first definition that
        /// matches returns true.
        /// </summary>
        public override bool AuthValidate(List<string> hostPagePluginList)
        {
            foreach (string pluginDefinitionString in hostPagePluginList)
            {
                Regex regex = new Regex(@"^(NewsLetter\()(\s*" + this.QueryString_NewsTagID + @"\s*|\s*" + this.QueryString_NewsTagID + @"\s*[,]\s*[0-9]{1,}\s*)(\))$");
                Match match = regex.Match(pluginDefinitionString);
                if (match.Success)
                {
                    return true;
                }

                regex = new Regex(@"^(Document\()(\s*" + this.QueryString_NewsTagID + @"\s*|\s*" + this.QueryString_NewsTagID + @"\s*[,]\s*[0-9]{1,}\s*)(\))$");
                match = regex.Match(pluginDefinitionString);
                if (match.Success)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
