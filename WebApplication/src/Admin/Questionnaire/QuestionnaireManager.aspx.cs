/*
 * Lists every questionnaire returned by the list business logic in a five-column admin table and
 * handles the buttons on each row. Page_Init sets the captions, and Page_Load rebuilds the whole
 * table on every request. While building it, each row's edit, delete and view button gets the
 * questionnaire ID and a click handler. Edit and view store that ID in CaSession and redirect to
 * another admin page. Delete removes a questionnaire only when it has no questions, and the append
 * button inserts a new one and opens it in the question page.
 */
using System;

namespace WebApplication.Admin.Questionnaire
{
    /// <summary>
    /// 问卷调查管理
    /// </summary>
    public class QuestionnaireManager : PriteRex.Pages.SecurityPage
    {
        /// <summary>
        /// 表单前缀
        /// </summary>
        private const string FormPrefix = "Form";
        /// <summary>
        /// 问卷调查前缀
        /// </summary>
        private const string QuestionnairePrefix = "Questionnaire";

        protected SYLAREL.Web.Controls.Label DisplayLabelTitle;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxTitle;
        protected SYLAREL.Web.Controls.Button CustomButtonAppend;
        protected SYLAREL.Web.Controls.MenuTable MenuTableQuestionnaireList;

        #region 控件加载

        /// <summary>
        /// Captions are set during Init, before Load, so they are in place on every request,
        /// postbacks included.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        /// <summary>
        /// Runs on every request with no IsPostBack check because the row buttons are created in
        /// code. ASP.NET raises their Click events after Load, so the buttons must be re-created
        /// and wired here each time, or a click would reach no handler.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            InitPage();
        }

        /// <summary>
        /// 加载界面
        /// </summary>
        private void InitInterface()
        {
            this.CustomButtonAppend.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0104");
            this.DisplayLabelTitle.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0107");
        }

        /// <summary>
        /// 加载页面
        /// </summary>
        private void InitPage()
        {
            // Execute is called with no process object, so nothing on this page filters the list;
            // the result is cast to the list result type to reach DataList.
            PriteRex.Logic.QuestionnaireManager.Questionnaire.ListQuestionnaireBizLogic bizLogic = new PriteRex.Logic.QuestionnaireManager.Questionnaire.ListQuestionnaireBizLogic();
            
            PriteRex.Logic.QuestionnaireManager.Questionnaire.ListQuestionnaireBizResult bizResult =
                (PriteRex.Logic.QuestionnaireManager.Questionnaire.ListQuestionnaireBizResult)bizLogic.Execute(null);

            // RowCount is one header row plus one row per questionnaire. TurnBackNumber is 5,
            // matching the five header cells and the five controls added per questionnaire below.
            // Example: 3 questionnaires give RowCount 4 and 15 row controls.
            MenuTableQuestionnaireList.InitTable(SYLAREL.Web.Controls.MenuTableDisplayType.IgoneButton);
            MenuTableQuestionnaireList.RowCount = bizResult.DataList.Count + 1;
            MenuTableQuestionnaireList.TurnBackNumber = 5;
            MenuTableQuestionnaireList.CssClass = "AdminTable";

            // Header cells are added only when at least one questionnaire exists, so an empty list
            // shows no header, though RowCount is still 1.
            if (bizResult.DataList.Count > 0)
            {
                MenuTableQuestionnaireList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0119"));
                MenuTableQuestionnaireList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0179"));
                MenuTableQuestionnaireList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0073"));
                MenuTableQuestionnaireList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0073"));
                MenuTableQuestionnaireList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0130"));
            }

            // Each pass adds exactly five controls in a fixed order (title, tokens, edit, delete,
            // view), which must stay in step with the five header cells.
            foreach (PriteRex.Logic.QuestionnaireManager.Questionnaire.ListQuestionnaireBizResultElement
                questionnaire in bizResult.DataList)
            {

                #region 标题

                SYLAREL.Web.Controls.Label labelTitle = new SYLAREL.Web.Controls.Label();
                labelTitle.Text = questionnaire.Title;
                MenuTableQuestionnaireList.AddControl(labelTitle);
                #endregion

                #region 脚本名称

                SYLAREL.Web.Controls.Label label = new SYLAREL.Web.Controls.Label();
                // Shows two tokens built from the ID on separate lines; for ID 7 the text is
                // ++Form(7)++<br />++Questionnaire(7)++.
                label.Text = "++" + FormPrefix + "(" + questionnaire.ID + ")++<br />++" + QuestionnairePrefix + "(" + questionnaire.ID + ")++";
                MenuTableQuestionnaireList.AddControl(label);
                #endregion

                #region 编辑

                SYLAREL.Web.Controls.ValidatorButton updateButton = new SYLAREL.Web.Controls.ValidatorButton();

                // The ID is carried on the button itself, so the shared handler can tell which row
                // was clicked without reading the table.
                updateButton.UserDatas["QuestionnaireID"] = questionnaire.ID;
                updateButton.Click += new EventHandler(updateButton_Click);
                updateButton.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0008");
                updateButton.ValidationGroup = "Admin";
                MenuTableQuestionnaireList.AddControl(updateButton);
                #endregion

                #region 删除

                SYLAREL.Web.Controls.ValidatorButton deleteButton = new SYLAREL.Web.Controls.ValidatorButton();
                deleteButton.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0031");
                deleteButton.ConfirmMessage = SYLAREL.Core.MessageManager.GetValue("AdminD0037");
                deleteButton.UserDatas["QuestionnaireID"] = questionnaire.ID;
                deleteButton.Click += new EventHandler(deleteButton_Click);
                deleteButton.ValidationGroup = "Admin";
                MenuTableQuestionnaireList.AddControl(deleteButton);
                #endregion

                #region 查看

                SYLAREL.Web.Controls.ValidatorButton viewButton = new SYLAREL.Web.Controls.ValidatorButton();
                viewButton.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0114");
                viewButton.UserDatas["QuestionnaireID"] = questionnaire.ID;
                viewButton.ValidationGroup = "Admin";
                viewButton.Click += new EventHandler(viewButton_Click);
                MenuTableQuestionnaireList.AddControl(viewButton);
                #endregion
            }
            MenuTableQuestionnaireList.Flush();
        }

        /// <summary>
        /// 查看问卷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewButton_Click(object sender, EventArgs e)
        {
            // The ID reaches ResponseList.aspx only through CaSession, not the URL;
            // Response.Redirect then ends the current response.
            PriteRex.CaSession.QuestionnaireID = ((SYLAREL.Web.Controls.ValidatorButton)sender).UserDatas["QuestionnaireID"];
            Response.Redirect("~/Admin/Questionnaire/ResponseList.aspx");
        }

        /// <summary>
        /// 删除问卷调查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            #region 删除前操作

            PriteRex.Logic.QuestionnaireManager.Questionnaire.GetQuestionCounterBizProcess bizProcess1 =
                new PriteRex.Logic.QuestionnaireManager.Questionnaire.GetQuestionCounterBizProcess();
            
            bizProcess1.QuestionnaireID = ((SYLAREL.Web.Controls.ValidatorButton)sender).UserDatas["QuestionnaireID"];
            
            PriteRex.Logic.QuestionnaireManager.Questionnaire.GetQuestionCounterBizLogic bizLogic1 =
                new PriteRex.Logic.QuestionnaireManager.Questionnaire.GetQuestionCounterBizLogic();
            SYLAREL.BusinessLogic.BizResult bizResult1 = bizLogic1.Execute(bizProcess1);

            #endregion

            // Deletion goes ahead only when the question count is zero, and Convert.ToInt32 also
            // turns a null ResultData into 0. Any other count shows a message and changes nothing.
            if(Convert.ToInt32(bizResult1.ResultData) == 0)
            {
                PriteRex.Logic.QuestionnaireManager.Questionnaire.DeleteQuestionnaireBizProcess bizProcess =
                    new PriteRex.Logic.QuestionnaireManager.Questionnaire.DeleteQuestionnaireBizProcess();

                bizProcess.ID = ((SYLAREL.Web.Controls.ValidatorButton) sender).UserDatas["QuestionnaireID"];

                PriteRex.Logic.QuestionnaireManager.Questionnaire.DeleteQuestionnaireBizLogic bizLogic =
                    new PriteRex.Logic.QuestionnaireManager.Questionnaire.DeleteQuestionnaireBizLogic();

                SYLAREL.BusinessLogic.BizResult bizResult = bizLogic.Execute(bizProcess);

                if (bizResult.Result)
                {
                    // The list was already built in Page_Load before this click ran, so
                    // redirecting to this same page rebuilds it without the deleted row. A failed
                    // delete shows nothing and keeps the old table.
                    Response.Redirect("~/Admin/Questionnaire/QuestionnaireManager.aspx");
                }
            }
            else
            {
                SYLAREL.Web.Controls.WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminN0007"));
            }
            
        }

        /// <summary>
        /// 更新问卷调查的问卷
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateButton_Click(object sender, EventArgs e)
        {
            // Stores the clicked ID for QuestionManager.aspx, the same page the append button
            // opens after an insert.
            PriteRex.CaSession.QuestionnaireID = ((SYLAREL.Web.Controls.ValidatorButton)sender).UserDatas["QuestionnaireID"];
            Response.Redirect("~/Admin/Questionnaire/QuestionManager.aspx");
        }

        /// <summary>
        /// 添加新问卷调查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void CustomButtonAppend_Click(object sender, EventArgs e)
        {
            PriteRex.Logic.QuestionnaireManager.Questionnaire.InsertQuestionnaireBizProcess bizProcess =
                new PriteRex.Logic.QuestionnaireManager.Questionnaire.InsertQuestionnaireBizProcess();

            bizProcess.QuestionnaireTitle = CustomTextBoxTitle.Text;

            PriteRex.Logic.QuestionnaireManager.Questionnaire.InsertQuestionnaireBizLogic bizLogic =
                new PriteRex.Logic.QuestionnaireManager.Questionnaire.InsertQuestionnaireBizLogic();

            SYLAREL.BusinessLogic.BizResult bizResult = bizLogic.Execute(bizProcess);

            if(bizResult.Result)
            {
                // The new ID is not taken from the insert result. A second call fetches it, and it
                // is stored as a string in CaSession before the redirect. A failed insert leaves
                // the page as posted, with no message.
                PriteRex.Logic.QuestionnaireManager.Questionnaire.GetCurrentInsertedBizLogic bizLogic1 =
                    new PriteRex.Logic.QuestionnaireManager.Questionnaire.GetCurrentInsertedBizLogic();
                SYLAREL.BusinessLogic.BizResult bizResult1 = bizLogic1.Execute(null);
                PriteRex.CaSession.QuestionnaireID = bizResult1.ResultData.ToString();

                Response.Redirect("~/Admin/Questionnaire/QuestionManager.aspx");
            }
        }
        #endregion
    }
}
