/*
 * Displays one news article chosen by query string, together with the site's side menu. Page_Init
 * adds the NewsLetter stylesheet and validates NewsID, NewsTagID and Page into fields before
 * anything else reads them. Page_Load then fetches the article through GetOneNewsBizLogic, rejects
 * it as forbidden when its tag differs from the requested one, and fills the labels and the side
 * menu. AuthValidate uses the same tag ID to decide whether a host page's plugin list allows this
 * article.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using PriteRex.Logic.NewsLetter.News;
using SYLAREL.Web.Controls;
using SYLAREL.Core;
using PriteRex;
using SYLAREL.IO;
using PriteRex.Pages;
using System.Text.RegularExpressions;
using PriteRex.Utility;
using SYLAREL.BusinessLogic;
using PriteRex.Plugin;
using System.Web.UI;

namespace WebApplication.Contents
{
    public class News : PluginFunctionPage
    {
        protected System.Web.UI.WebControls.PlaceHolder PlaceHolderSideMenu;
        protected SYLAREL.Web.Controls.Label DisplayLabelTitle;
        protected SYLAREL.Web.Controls.Label LabelDatetime;
        protected SYLAREL.Web.Controls.Label LabelContent;
        protected SYLAREL.Web.Controls.PageDivider PageDivider1;
        // 現在のページのtopページ
        private string currentPageTopPage_ = string.Empty;

        /// <summary>
        /// These hold the query values once checked; they keep their initial empty or zero values
        /// until initQueryString runs.
        /// </summary>
        private string QueryString_NewsId = string.Empty;
        private string QueryString_NewsTagID = string.Empty;
        private int QueryString_CurrentPageIndex = 0;


        /// <summary>
        /// initQueryString runs here so the fields are set before Page_Load and GetOneDetails read
        /// them; a bad value throws an OperationError, which reaches Global.ErrorOperation through
        /// Application_Error.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            System.Web.UI.HtmlControls.HtmlLink htmlLink = new System.Web.UI.HtmlControls.HtmlLink();
            htmlLink.Href = CaSettings.SkinDirectory + "NewsLetter.css";
            htmlLink.Attributes.Add("rel", "stylesheet");
            htmlLink.Attributes.Add("type", "text/css");
            this.Page.Header.Controls.Add(htmlLink);
            initQueryString();
            this.initInterface();
        }

        private void initInterface()
        {

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            this.GetOneDetails();

            //サイドボードメニューを生成する
            ContentConvertor contentConvertor = new ContentConvertor();
            // The culture comes from the URL when the URL gives one, else from
            // CaSettings.PageDefaultCulture, and it selects which SideArea entry is turned into
            // menu controls.
            string culture = string.IsNullOrEmpty(SupportCulture.GetCultureFromUrl()) ? CaSettings.PageDefaultCulture : SupportCulture.GetCultureFromUrl();
            List<Control> sideMenuList = contentConvertor.DynamicSideMenu(CaContext.Current.SideArea[culture]);
            foreach (Control conSideMenu in sideMenuList)
            {
                PlaceHolderSideMenu.Controls.Add(conSideMenu);
            }
        }


        private void initQueryString()
        {
            // All three parameters are checked the same way and fail with the same AdminE0002
            // message, so the message does not say which parameter was wrong.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["NewsID"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };
            QueryString_NewsId = Request.QueryString["NewsID"];


            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["NewsTagID"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };
            QueryString_NewsTagID = Request.QueryString["NewsTagID"];

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Page"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };
            // Convert.ToInt32 turns a missing Page value (null) into 0, and 0 is then read as page
            // 1, so no Page gives 1 and Page=3 gives 3.
            QueryString_CurrentPageIndex = Convert.ToInt32(Request.QueryString["Page"]);
            QueryString_CurrentPageIndex = QueryString_CurrentPageIndex == 0 ? 1 : QueryString_CurrentPageIndex;

        }

        private void GetOneDetails()
        {
            GetOneNewsBizProcess oneNewsBizProcess = new GetOneNewsBizProcess();
            // The article is looked up by NewsID alone; the tag comparison below is what ties it
            // to the requested NewsTagID.
            oneNewsBizProcess.NewsID = QueryString_NewsId;
            GetOneNewsBizLogic oneNewsBizLogic = new GetOneNewsBizLogic();
            GetOneNewsBizResult bizOneNewsBizResult = (GetOneNewsBizResult)oneNewsBizLogic.Execute(oneNewsBizProcess);
            // Only an article of the tag that AuthValidate let through is shown.
            if (!string.Equals(bizOneNewsBizResult.NewsTagId, QueryString_NewsTagID))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Forbidden };
            // The content goes through StringUtility.StringDecode and is set as it comes out,
            // while the title is HTML-encoded first.
            this.LabelContent.Text = StringUtility.StringDecode(bizOneNewsBizResult.NewsContent);
            this.DisplayLabelTitle.Text = HttpUtility.HtmlEncode(bizOneNewsBizResult.NewsTitle);
            this.LabelDatetime.Text = bizOneNewsBizResult.RegDatetime;
        }


        public override bool AuthValidate(List<string> hostPagePluginList)
        {
            foreach (string str in hostPagePluginList)
            {
                // For tag ID 5 this matches NewsLetter(5) or NewsLetter( 5 , 12 ): the tag alone,
                // or the tag followed by a comma and digits, with spaces allowed. The pattern is
                // anchored at both ends, so NewsLetter(15) does not match.
                Regex regex = new Regex(@"^(NewsLetter\()(\s*" + QueryString_NewsTagID + @"\s*|\s*" + QueryString_NewsTagID + @"\s*[,]\s*[0-9]{1,}\s*)(\))$");
                Match mach = regex.Match(str);
                if (mach.Success)
                {
                    return true;
                }

                // The same shape is accepted with a Document( prefix. The first entry that matches
                // either pattern returns true, and an empty list returns false.
                Regex regexDocument = new Regex(@"^(Document\()(\s*" + QueryString_NewsTagID + @"\s*|\s*" + QueryString_NewsTagID + @"\s*[,]\s*[0-9]{1,}\s*)(\))$");
                Match machDocument = regexDocument.Match(str);

                if (machDocument.Success)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
