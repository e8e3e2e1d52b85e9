/*
 * Shows one stored page chosen by the PageID query value, split into sub-pages selected by the
 * Page value. InitPage fetches the record through GetSinglePageBizLogic, decodes its contents,
 * splits them on marker lines matched by the pattern there, and has ContentConvertor turn the
 * chosen sub-page into controls added to PlaceHolderMainContent. The query values are read into
 * fields in both Init and Load, and InitPage in Load depends on them. A missing or not-enabled
 * record shows a not-found message instead, and only a shown page gets the side menu built from
 * the side area of the URL culture.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using SYLAREL.Web;
using System.Web.UI.HtmlControls;
using PriteRex;
using PriteRex.Plugin;
using PriteRex.Pages;
using System.Text.RegularExpressions;
using PriteRex.Utility;
using PriteRex.Logic.Page;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using System.Globalization;

namespace WebApplication.Contents
{
    /// <summary>
    /// Page用の画面。
    /// </summary>
    public class Page : NormalPage
    {

        protected System.Web.UI.WebControls.PlaceHolder PlaceHolderSideMenu;
        protected System.Web.UI.WebControls.PlaceHolder PlaceHolderMainContent;
        protected SYLAREL.Web.Controls.PageDivider PageDivider1;

        // 現在のページのtopページ
        private string currentPageTopPage_ = string.Empty;

        /// <summary>
        /// The ViewState key carries the control ID, so two instances keep separate contents, e.g.
        /// "Page1PageContents".
        /// </summary>
        private const string PageContentsViewName = "{0}PageContents";
        private string QueryString_PageId = string.Empty;
        /// <summary>
        /// Starts at one; initQueryString overwrites it, and an absent Page comes out as 0 there
        /// and is turned back into 1.
        /// </summary>
        private int QueryString_PageIndex = 1;

        private string pageContents_ = string.Empty;

        /// <summary>
        /// プロパティ
        /// </summary>
        public string PageContents
        {
            get
            {
                object obj = this.ViewState[string.Format(PageContentsViewName, this.ID)];
                // Before anything is stored in ViewState, the field value is returned.
                return (obj == null ? pageContents_ : Convert.ToString(obj));
            }
            set
            {
                // The field and ViewState get the same value, so the getter reads the same text
                // whether or not ViewState is checked first.
                pageContents_ = value;

                this.ViewState[string.Format(PageContentsViewName, this.ID)] = pageContents_;
            }
        }



        protected void Page_Init(object sender, EventArgs e)
        {
            initQueryString();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Values are read again in Load; the query string cannot change between events, so
            // both reads give the same values.
            initQueryString();
            this.InitPage();
        }

        /// <summary>
        /// Pageを初期化
        /// </summary>
        private void InitPage()
        {
            GetSinglePageBizProcess bizProcess = new GetSinglePageBizProcess();
            bizProcess.ID = QueryString_PageId;
            BizLogic bizLogic = new GetSinglePageBizLogic();
            // A null result is handled just below, so the cast only relies on the logic returning
            // this result type when it returns anything.
            GetSinglePageBizResult bizResult = (GetSinglePageBizResult)bizLogic.Execute(bizProcess);
            // A missing or not-valid page shows a not-found message and gets no side menu.
            if (bizResult == null || !string.Equals(bizResult.Status, DataStatus.Enable.ToString()))
            {
                // Unlike the side-menu lookup further down, this uses the URL culture with no
                // fallback to the default culture.
                string culture = SupportCulture.GetCultureFromUrl();
                MessageManager.CultureTarget = new CultureInfo(culture);

                PlaceHolderMainContent.Controls.Add(new LiteralControl(MessageManager.GetValue("PageD0035")));
            }
            else
            {
                currentPageTopPage_ = bizResult.TopPageId;

                //MetaKeyword
                if (!string.IsNullOrEmpty(bizResult.MetaKeyword))
                {
                    // The keywords meta tag is added only when the record has keywords.
                    SylarelHttpMeta.AddMeta("keywords", bizResult.MetaKeyword);
                }
                
                //===============================================
                //DBからContentsを抽出
                //===============================================

                string pattern = @"\+\+[-]{4,}\+\+";
                // Contents are stored encoded, so they are decoded first and the marker pattern is
                // matched on the decoded text.
                string pageDetails = StringUtility.StringDecode(bizResult.Contents);
                string[] contents = Regex.Split(pageDetails, pattern);

                //===============================================
                //コンテンツを書き込む
                //===============================================

                // Regex.Split always returns at least one element, so this branch runs for any
                // index in range.
                if (contents.Length > 0 && QueryString_PageIndex <= contents.Length)
                {
                    // Content with no marker still splits into one element, so the divider is
                    // shown with ItemCount 1 and Page=1 shows that single element.
                    PageDivider1.Visible = true;
                    //===============================================
                    //ページを表示する
                    //===============================================
                    
                    PageDivider1.ItemCount = contents.Length;
                    PageDivider1.DispalyPageCount = 5;

                    // The index is one-based: Page=2 shows contents[1].
                    pagePluginConvertor(contents[QueryString_PageIndex <= 0 ? 1 : QueryString_PageIndex - 1]);
                }
                else if (contents.Length > 0 && QueryString_PageIndex > contents.Length)
                {
                    // An index past the last sub-page shows the first one instead of failing.
                    pagePluginConvertor(contents[0]);
                }
                else
                {
                    PageDivider1.Visible = false;
                    pagePluginConvertor(pageDetails);
                }

                //サイドボードメニューを生成する
                ContentConvertor contentConvertor = new ContentConvertor();
                // The URL culture falls back to the default page culture so the SideArea lookup
                // always gets a key.
                string culture = string.IsNullOrEmpty(SupportCulture.GetCultureFromUrl())?CaSettings.PageDefaultCulture:SupportCulture.GetCultureFromUrl();
                List<Control> sideMenuList = contentConvertor.DynamicSideMenu(CaContext.Current.SideArea[culture]);
                foreach (Control conSideMenu in sideMenuList)
                {
                    PlaceHolderSideMenu.Controls.Add(conSideMenu);
                }
            }
        }

        /// <summary>
        /// Turns one sub-page's text into controls and appends them to the main placeholder in the
        /// order returned; a null list adds nothing.
        /// </summary>
        private void pagePluginConvertor(string input)
        {
            ContentConvertor contentConvertor = new ContentConvertor();
            List<Control> ct = contentConvertor.DynamicControl(input);

            if (ct != null)
            {
                foreach (Control c in ct)
                {
                    PlaceHolderMainContent.Controls.Add(c);
                }
            }
        }

        /// <summary>
        /// Throws an OperationError when PageID is missing or not an integer, or when Page is
        /// present but not an integer.
        /// </summary>
        private void initQueryString()
        {
            // Here PageID is required: without the true argument an absent value does not pass.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["PageID"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };
            // Kept as the raw query string; InitPage hands it to the business process unchanged.
            QueryString_PageId = Request.QueryString["PageID"];

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Page"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };
            // Convert.ToInt32 of a null string gives 0, so an absent Page is 0 here and becomes 1
            // on the next line, e.g. no Page shows the first sub-page.
            QueryString_PageIndex = Convert.ToInt32(Request.QueryString["Page"]);
            QueryString_PageIndex = QueryString_PageIndex == 0 ? 1 : QueryString_PageIndex;
        }
    }
}
