/*
 * Edits the answer items of the question whose ID is kept in the session. On every load InitPage
 * asks for the question's items and builds a table. Each row holds the item ID, its text, an order
 * box, an order-change button and a delete button. Each button carries the item ID, and the order
 * button also carries its row number, in UserDatas. The click handlers update or delete the item
 * through the business logic and redirect to this page so the table is rebuilt.
 * CustomButtonEdit_Click inserts one item per line of the text box, all inside one transaction.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SYLAREL.Web;
using PriteRex.Logic.QuestionnaireManager.QuestionItem;
using PriteRex.Logic.QuestionnaireManager.Question;
using SYLAREL.Web.Controls;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using SYLAREL.UI;
using SYLAREL.Web.Validator;

namespace WebApplication.Admin.Questionnaire
{
    public partial class QuestionItemEdit : PriteRex.Pages.SecurityPage
    {
        private const string TransitionDefinition_OperationResult = "QuestionManager.aspx";

        #region Page_Init
        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }
        #endregion

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a question ID in the session there is nothing to edit, so a StopSystem error
            // is raised before the table is built.
            if (string.IsNullOrEmpty(PriteRex.CaSession.QuestionID)) throw new SylarelException(MessageManager.GetValue("AdminE0016")) { ErrorType = ErrorType.StopSystem };
            // Runs on postbacks too. The buttons are created in code, and their Click handlers are
            // only raised if the buttons are created again on the request that posts them.
            InitPage();
        }
        #endregion

        #region Init

        private void InitPage()
        {
            ListQuestionItemBizProcess bizPro = new ListQuestionItemBizProcess();
            bizPro.QuestionID = PriteRex.CaSession.QuestionID;

            ListQuestionItemBizLogic bizLogic = new ListQuestionItemBizLogic();
            ListQuestionItemBizResult bizResult = (ListQuestionItemBizResult)bizLogic.Execute(bizPro);

            MenuTableList.InitTable(MenuTableDisplayType.Inline);
            // The extra row is the header row. It is filled only when there are items, yet it is
            // still counted when there are none.
            MenuTableList.RowCount = bizResult.DataList.Count + 1;
            // Each item below adds exactly five controls, the same as this number and as the five
            // header entries.
            MenuTableList.TurnBackNumber = 5;
            MenuTableList.CssClass = "AdminTable";
            if (bizResult.DataList.Count > 0)
            {
                MenuTableList.AddContex("No.");
                MenuTableList.AddContex(MessageManager.GetValue("AdminD0125"));

                MenuTableList.AddContex(MessageManager.GetValue("AdminD0071"));
                MenuTableList.AddContex(MessageManager.GetValue("AdminD0073"));
                MenuTableList.AddContex(MessageManager.GetValue("AdminD0073"));
            }

            // Row numbers start at 1 because row 0 is the header. For example, the second item
            // gets order 2, and its order box is found later at Rows[2].
            int order = 1;
            foreach (ListQuestionItemBizResultElement element in bizResult.DataList)
            {
                SYLAREL.Web.Controls.Label label1 = new SYLAREL.Web.Controls.Label();
                label1.Text = element.ID;
                MenuTableList.AddControl(label1);

                SYLAREL.Web.Controls.Label label = new SYLAREL.Web.Controls.Label();
                label.Text = element.ItemContents;
                MenuTableList.AddControl(label);


                ValidatorTextBox tb = new ValidatorTextBox();
                tb.Width = 50;
                tb.ValidateMode = ControlValidateMode.NaturialNumber;
                tb.IMEMode = SylarelTextBoxBase.ImeMode.Disable;
                tb.Text = element.ItemOrder;
                MenuTableList.AddControl(tb);


                ValidatorButton button1 = new ValidatorButton();
                // Each button carries its item ID, and the order button also carries its row
                // number, so the click handlers need no other state.
                button1.UserDatas["ItemID"] = element.ID;
                button1.UserDatas["Order"] = order.ToString();
                button1.Click += new EventHandler(itemOrderChangeButton_Click);
                button1.Text = MessageManager.GetValue("AdminD0112");
                MenuTableList.AddControl(button1);


                ValidatorButton button = new ValidatorButton();
                button.Text = MessageManager.GetValue("AdminD0031");
                button.ConfirmMessage = MessageManager.GetValue("AdminD0037");
                button.UserDatas["ItemID"] = element.ID;
                button.Click += new EventHandler(deleteButton_Click);
                MenuTableList.AddControl(button);

                order++;
            }

            MenuTableList.Flush();
        }
        #endregion

        private void itemOrderChangeButton_Click(object sender, EventArgs e)
        {
            int order = int.Parse(((ValidatorButton)sender).UserDatas["Order"]);
            UpdateItemBizProcess bizPro = new UpdateItemBizProcess();
            bizPro.ID = ((ValidatorButton)sender).UserDatas["ItemID"];
            // Cells[2] is the third control added to the row, the order text box. Its text is sent
            // as the new order exactly as typed.
            bizPro.ItemOrder = ((ValidatorTextBox)MenuTableList.Rows[order].Cells[2].Controls[0]).Text;

            UpdateItemBizLogic bizLogic = new UpdateItemBizLogic();
            BizResult result = bizLogic.Execute(bizPro);

            if (result.Result)
            {
                // Redirecting rebuilds the table from stored data, so rows show the new order. A
                // failed update leaves the page unchanged with no message.
                Response.Redirect("~/Admin/Questionnaire/QuestionItemEdit.aspx");
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            DeleteItemBizProcess bizPro = new DeleteItemBizProcess();
            bizPro.ID = ((ValidatorButton)sender).UserDatas["ItemID"];
            DeleteItemBizLogic bizLogic = new DeleteItemBizLogic();
            BizResult result = bizLogic.Execute(bizPro);

            if (result.Result)
            {
                Response.Redirect("~/Admin/Questionnaire/QuestionItemEdit.aspx");
            }
        }

        #region CustomButtonEdit_Click
        protected void CustomButtonEdit_Click(object sender, EventArgs e)
        {
            // Each line of the text box becomes one new item.
            string[] listItems=StringUtility.SpiltString(CustomTextBoxQuestionItem.Text,"\n");

            SylarelTransaction tran = new SylarelTransaction();

            //问卷设置
            for (int i = 0; i < listItems.Length; i++)
            {
                InsertQuestionItemBizProcess bizPro = new InsertQuestionItemBizProcess();
                bizPro.QuestionID = PriteRex.CaSession.QuestionID ;
                bizPro.ItemContents =listItems[i];
                // Orders follow line position and start at 1: three lines get "1", "2" and "3",
                // whatever items already exist.
                bizPro.ItemOrder = (i + 1).ToString();

                InsertQuestionItemBizLogic bizLogic = new InsertQuestionItemBizLogic();
                // Every insert joins the same transaction, so no item is saved until Commit below
                // runs.
                bizLogic.JoinTransaction(tran);
                BizResult result = bizLogic.Execute(bizPro);
                // A failed item commits none of them: the connection closes uncommitted when the
                // page unloads.
                if (!result.Result)
                {
                    WebMessageBox.Show(MessageManager.GetValue("PageD0034"));
                    return;
                }
            }
            tran.Commit();
            Response.Redirect("~/Admin/Questionnaire/QuestionItemEdit.aspx");
        }
        #endregion


        #region InitInterface

        private void InitInterface()
        {
            CustomButtonEdit.Text = MessageManager.GetValue("AdminD0036");

            DisplayLabelTitle.Text = MessageManager.GetValue("AdminD0111");
        }
        #endregion

    }
}
