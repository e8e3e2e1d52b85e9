/*
 * Builds a read-only analysis report for the questionnaire whose ID is held in the session.
 * Page_Init sets the label text. Page_Load then runs the analysis on every request, including
 * postbacks. For each question the table gets a numbered title row and a content row. Questions of
 * type "2" show every free-text response. Any other type shows each of its items with the number
 * of responses counted for that item. Each item costs its own counting call.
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
using PriteRex.Logic.QuestionnaireManager.Question;
using PriteRex.Logic.QuestionnaireManager.Response;
using PriteRex.Logic.QuestionnaireManager.QuestionItem;

using SYLAREL.BusinessLogic;
using SYLAREL.Web.Controls;
using SYLAREL.Core;

namespace WebApplication.Admin.Questionnaire
{
    public partial class QuestionnaireAnalysis : SecurityPage
    {
        /// <summary>
        /// 操作完成后转向的页面
        /// </summary>
        private const string TransitionDefinition_OperationResult = "QuestionnaireAnalysis.aspx";

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no questionnaire ID in the session, the table is never initialised or flushed,
            // so only the label is rendered.
            if(!string.IsNullOrEmpty(CaSession.QuestionnaireID))
            {
                //分析
                QuestionnaireAnaysis(CaSession.QuestionnaireID);
            }
        }

        private void InitInterface()
        {
            #region

            DisplayLabelSessionList.Text = MessageManager.GetValue("AdminD0117");
            #endregion
        }

        private void QuestionnaireAnaysis(string questionnaireId)
        {
            ListQuestionBizProcess bizProc = new ListQuestionBizProcess();
            bizProc.QuestionnaireID = questionnaireId;
            ListQuestionBizLogic bizLogic = new ListQuestionBizLogic();
            ListQuestionBizResult bizResult = (ListQuestionBizResult)bizLogic.Execute(bizProc);

            MenuTableAnaysis.InitTable(MenuTableDisplayType.Ndisplay);
            // TurnBackNumber of 1 puts one cell on each row, and each question uses two rows. For
            // example, 5 questions gives 5 * 2 + 1 = 11 rows.
            MenuTableAnaysis.RowCount = bizResult.DataList.Count * 2 + 1;
            MenuTableAnaysis.TurnBackNumber = 1;
            MenuTableAnaysis.TextHorizontalAlign = HorizontalAlign.Left;
            MenuTableAnaysis.CssClass = "AdminTable";

            //标题
            int i = 1;
            // The counter i numbers the questions from 1 in the order DataList returns them.
            foreach (ListQuestionBizResultElement one in bizResult.DataList)
            {
                // The title row is styled with the QuestionnaireTitle CSS class and reads, for
                // example, "3 : question text".
                MenuTableAnaysis.AddContex(i.ToString() + " : " + one.Contents,"QuestionnaireTitle");
                // Only type "2" is read as a free-text question; every other value falls through
                // to the choice branch.
                if(string.Equals(one.QuestionType, "2"))
                {
                    //问答题

                    //取得response的一览。
                    ListResponseItemBizProcess listResponseBizProc = new ListResponseItemBizProcess();
                    listResponseBizProc.QuestionnaireID = questionnaireId;
                    listResponseBizProc.QuestionID = one.ID;

                    ListResponseItemBizLogic listResponseBizLogic = new ListResponseItemBizLogic();
                    ListResponseItemBizResult listResponseBizResult = (ListResponseItemBizResult)listResponseBizLogic.Execute(listResponseBizProc);

                    String allResponse = string.Empty;
                    // Each response is followed by a line break and a dashed separator line. With
                    // no responses the content cell is an empty string.
                    foreach (ListResponseItemBizResultElement response in listResponseBizResult.DataList)
                    {
                        allResponse += response.Content + "<br />";
                        allResponse += "--------------- <br />";
                    }

                    MenuTableAnaysis.AddContex(allResponse);
                }
                else
                {
                    //选择题

                    //取得item
                    ListQuestionItemBizProcess listQuestionItemBizProc = new ListQuestionItemBizProcess();
                    listQuestionItemBizProc.QuestionID = one.ID;

                    ListQuestionItemBizLogic listQuestionItemBizLogic = new ListQuestionItemBizLogic();
                    ListQuestionItemBizResult listQuestionItemBizResult = (ListQuestionItemBizResult)listQuestionItemBizLogic.Execute(listQuestionItemBizProc);

                    String qusItemInfo = string.Empty;
                    // One ResponseCounter call is made per item, scoped to this questionnaire, so
                    // a question with 4 items makes 4 calls.
                    foreach (ListQuestionItemBizResultElement qusItem in listQuestionItemBizResult.DataList)
                    {
                        //得到于item对一个的回答数
                        ResponseCounterBizProcess reponseCountProc = new ResponseCounterBizProcess ();
                        reponseCountProc.QuestionItemID  = qusItem .ID ;
                        reponseCountProc.QuestionnaireID  = questionnaireId ;

                        ResponseCounterBizLogic responseCountLogic = new ResponseCounterBizLogic();
                        SYLAREL.BusinessLogic.BizResult reponseCountResult = responseCountLogic.Execute(reponseCountProc);

                        // Each line reads "item text : count", where the count is ResultData
                        // converted to a string.
                        qusItemInfo += qusItem.ItemContents + " : " + reponseCountResult.ResultData .ToString() + "<br />";

                    }

                    MenuTableAnaysis.AddContex(qusItemInfo);
                }

                i++;
            }

            // Called once, after both rows for every question have been added.
            MenuTableAnaysis.Flush();
        }
    }
}
