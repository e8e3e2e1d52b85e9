/*
 * Lists news tags as links and, when a tag is chosen through the TagID query parameter, shows a
 * paged grid of that tag's news with delete and append actions. Page_Load first parses TagID and
 * Page into fields, then builds the tag links. It loads the news list and relabels the append
 * button only for a nonzero TagID. Deleting a row passes the ID from the grid's first cell to the
 * delete logic, and appending redirects to NewsLetterEdit.aspx with the current tag.
 */
using System;
using SYLAREL;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using PriteRex;
using PriteRex.Logic.NewsLetter.News;
using PriteRex.Logic.NewsLetter.NewsTags;

namespace WebApplication.Admin.NewsLetter
{
    public partial class NewsLetterManager : PriteRex.Pages.SecurityPage
    {
        private const String TransitionDefinition_Postback = "NewsLetterEdit.aspx";
        private const String TransitionDefinition_OperationResult = "NewsLetterManager.aspx";



        #region ¼ÇÀý
        private Int32 QueryString_TagId = 0;
        private Int32 QueryString_PageIndex = 1;
        # endregion



        protected void Page_Init(object sender, EventArgs e)
        {

            this.InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Must run first, since InitNewsList and the button text below read the fields it
            // sets.
            this.initQueryString();

            this.initTagsList();

            // Èç¹ûTagIdÊÇ0Ôò²»¼ÓÔØ
            if (QueryString_TagId != 0)
                this.InitNewsList();

            // ÉèÖÃ°´Å¥ÐÅÏ¢
            if (QueryString_TagId != 0)
            {
                // Replaces the default text set in Page_Init with one built from the tag name,
                // which the links from initTagsList carry URL-encoded.
                ButtonAppend.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0020", new string[]{
                    System.Web.HttpUtility.UrlDecode(Request.QueryString["TagName"])
                });
            }

        }


        private void InitInterface()
        {
            ButtonAppend.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0052");
        }
        private void initTagsList()
        {
            ListTagsBizLogic logic = new ListTagsBizLogic();
            ListTagsBizResult result = (ListTagsBizResult)logic.Execute(null);


            // ¼ÓÔØ±êÇ©
            foreach (ListTagsBizResultElement tag in result.DataList)
            {
                // Text is appended, so each tag adds one link; for tag 3 named A the fragment is
                // <a href='NewsLetterManager.aspx?TagID=3&TagName=A'>A</a> followed by two
                // non-breaking spaces.
                this.LabelTagList.Text +=
                    "<a href='NewsLetterManager.aspx?TagID=" + tag.TagID
                    + "&TagName=" + System.Web.HttpUtility.UrlEncode(tag.TagName) + "'>"
                    + tag.TagName + "</a>" + "&nbsp;&nbsp;";
            }
        }
        private void InitNewsList()
        {

            ListNewsBizProcess process = new ListNewsBizProcess();
            process.TagID = QueryString_TagId;
            process.PageIndex = QueryString_PageIndex;
            process.OnePageMaxItemsCount = CaSettings.NewsCountInPage;
            ListNewsBizLogic logic = new ListNewsBizLogic();
            ListNewsBizResult result = (ListNewsBizResult)logic.Execute(process);



            // The pager uses the same page size as the query above and the total count from the
            // result, so its page count matches the rows fetched.
            this.PageDivider1.OnePageMaxItemCount = CaSettings.NewsCountInPage;
            this.PageDivider1.DispalyPageCount = CaSettings.AdminTablePageDividerDisplayCount;
            this.PageDivider1.ItemCount = result.TotalPostCount;


            this.SylarelGridView1.DataSource = result.DataList;
            this.SylarelGridView1.DataBind();
        }
        protected void SylarelGridView1_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
            DeleteNewsBizProcess process = new DeleteNewsBizProcess();
            // The news ID is taken from the text of the row's first cell, so the grid's first
            // column must show it.
            process.NewsID = SylarelGridView1.Rows[e.RowIndex].Cells[0].Text;

            DeleteNewsBizLogic logic = new DeleteNewsBizLogic();
            BizResult result = logic.Execute(process);

            if (result.Result)
            {
                WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"),
                    TransitionDefinition_OperationResult);
            }
        }

        private void initQueryString()    
        {
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["TagID"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.Illegal
                };
            // Convert.ToInt32 turns a null string into 0, so an absent TagID that passes
            // validation selects no tag and the news list stays unloaded.
            QueryString_TagId = Convert.ToInt32(Request.QueryString["TagID"]);

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Page"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.Illegal
                };
            QueryString_PageIndex = Convert.ToInt32(Request.QueryString["Page"]);

            // Page 0, as from an absent parameter, becomes page 1.
            QueryString_PageIndex = (QueryString_PageIndex == 0) ? 1 : QueryString_PageIndex;
        }

        protected void ButtonAppend_Click(object sender, EventArgs e)
        {
            // QueryString_TagId is already set here because Page_Load runs before postback click
            // events.
            Response.Redirect("NewsLetterEdit.aspx?action=append"
                + "&TagID=" + QueryString_TagId);
        }
    }
}
