/*
 * Shows the response sessions of the questionnaire held in the session in a grid of 15 rows per
 * page, with a link to the analysis page. Selecting a row opens ViewOneSession.aspx for that
 * session. Deleting a row removes that session's responses and then shows a message that returns
 * to this page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using PriteRex;
using PriteRex.Pages;
using PriteRex.Logic.QuestionnaireManager;
using PriteRex.Logic.QuestionnaireManager.Response;

using SYLAREL.BusinessLogic;
using SYLAREL.Web.Controls;
using SYLAREL.Core;

namespace WebApplication.Admin.Questionnaire
{
    public partial class ResponseList : SecurityPage
    {
        /// <summary>
        /// 操作完成后转向的页面
        /// </summary>
        private const string TransitionDefinition_OperationResult = "ResponseList.aspx";

        /// <summary>
        /// Runs on every request, so the label starts from its base text before InitSessionList
        /// appends the count.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no questionnaire ID the grid gets no data, and the label shows only its base
            // text.
            if(!string.IsNullOrEmpty(CaSession.QuestionnaireID))
            {
                InitSessionList(CaSession.QuestionnaireID);
            }

            HyperLinkAnaysis.NavigateUrl = "QuestionnaireAnalysis.aspx";
        }

        private void InitInterface()
        {
            #region

            DisplayLabelSessionList.Text = MessageManager.GetValue("AdminD0117");
            HyperLinkAnaysis.Text = MessageManager.GetValue("AdminD0171");
            #endregion
        }


        private void InitSessionList(string questionnaireId)
        {
            ListSessionBizProcess bizProc = new ListSessionBizProcess();
            bizProc.QuestionnaireID = questionnaireId;
            ListSessionBizLogic bizLogic = new ListSessionBizLogic();
            ListSessionBizResult bizResult = (ListSessionBizResult)bizLogic.Execute(bizProc);

            
            // The session count is appended to the text that Page_Init sets on each request, so it
            // is added once per request.
            DisplayLabelSessionList.Text += MessageManager.GetValue("AdminD0129", bizResult.DataList.Count.ToString());

            // The grid binds again to this list when its page changes.
            SylarelGridView1.DataSource = bizResult.DataList;
            // DataBind runs only on the first load. On postbacks the data source is still set, but
            // no bind is made here.
            if (!IsPostBack)
            {
                SylarelGridView1.PageSize = 15;

                SylarelGridView1.DataBind();
            }
        }

        /// <summary>
        /// 操作用按钮的执行情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SylarelGridView1_OperationButtonClick(object sender, EventArgs e)
        {
        }

        private void SylarelGridView1_RowSelected(object sender, EventArgs e)
        {
            // The session ID is read from the text of the third cell of the selected row.
            Response.Redirect("~/Admin/Questionnaire/ViewOneSession.aspx?SessionID=" + ((System.Web.UI.WebControls.GridView)sender).SelectedRow.Cells[2].Text);
        }

        protected void SylarelGridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DeleteSessionResponseBizProcess bizProc = new DeleteSessionResponseBizProcess();
            // The session ID is read from the first cell of the row being deleted.
            bizProc.SessionID = SylarelGridView1.Rows[e.RowIndex].Cells[0].Text;

            DeleteSessionResponseBizLogic bizLogic = new DeleteSessionResponseBizLogic();
            BizResult result = bizLogic.Execute(bizProc);

            // On success the message box sends the user back to ResponseList.aspx. On failure
            // nothing is shown.
            if (result.Result)
            {
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }
        
        protected void SylarelGridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            
        }
    }
}
