/*
 * Lets an administrator manage the questions of the questionnaire whose ID is held in the session.
 * It lists them in a menu table with editors and buttons on each row, inserts new questions, and
 * deletes or updates a question or opens it for item editing. InitPage rebuilds the table on every
 * request, postbacks included, so the row controls exist again when their Click handlers run, and
 * the handlers read posted values back by row and cell position. Questions of type "2" are handled
 * apart: they carry a count of input rows and are not sent to the item editor.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WebApplication.Admin.Questionnaire
{
    public partial class QuestionManager : PriteRex.Pages.SecurityPage
    {
        /// <summary>
        /// Names this page itself; it is passed to the message box after a successful row update.
        /// </summary>
        private const string TransitionDefinition_OperationResult = "QuestionManager.aspx";

        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no questionnaire in the session there is nothing to list or insert into, so the
            // request stops with a business exception carrying AdminE0016 before any table is
            // built.
            if (string.IsNullOrEmpty(PriteRex.CaSession.QuestionnaireID)) throw new SYLAREL.Core.SylarelException(SYLAREL.Core.MessageManager.GetValue("AdminE0016")) { ErrorType = SYLAREL.Core.ErrorType.BizException };

            // Load runs before the postback event handlers, so the handlers below find the table
            // already rebuilt.
            this.InitPage();
        }

        private void InitInterface()
        {
            this.CustomButtonEdit.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0105");
            this.DisplayLabelQuestionTitle.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0108");
            this.DisplayLabelQuestionType.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0109");
            this.DisplayLabelOrder.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0110");
            this.LabelInputRows.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0133");
        }

        private void InitPage()
        {
            // These are hidden on every request. CustomDropDownListType_SelectedIndexChanged runs
            // after this and shows them again when type "2" is chosen, so they are visible only
            // while that type is selected.
            this.LabelInputRows.Visible = false;
            this.TextBoxInputRows.Visible = false;

            //Init dropdownlist
            if (!this.IsPostBack)
            {
                // The type choices are added only on the first request and rely on the list
                // keeping its items across postbacks; adding them again would duplicate them.
                this.CustomDropDownListType.AddItem(SYLAREL.Core.MessageManager.GetValue("AdminD0126"), "0");
                this.CustomDropDownListType.AddItem(SYLAREL.Core.MessageManager.GetValue("AdminD0127"), "1");
                this.CustomDropDownListType.AddItem(SYLAREL.Core.MessageManager.GetValue("AdminD0128"), "2");
            }

            //Init the Menu table

            PriteRex.Logic.QuestionnaireManager.Question.ListQuestionBizProcess bizP = new PriteRex.Logic.QuestionnaireManager.Question.ListQuestionBizProcess();
            bizP.QuestionnaireID = PriteRex.CaSession.QuestionnaireID;
            PriteRex.Logic.QuestionnaireManager.Question.ListQuestionBizLogic bizL = new PriteRex.Logic.QuestionnaireManager.Question.ListQuestionBizLogic();
            PriteRex.Logic.QuestionnaireManager.Question.ListQuestionBizResult bizR = (PriteRex.Logic.QuestionnaireManager.Question.ListQuestionBizResult)bizL.Execute(bizP);

            this.MenuTableQuestionList.InitTable(SYLAREL.Web.Controls.MenuTableDisplayType.BusinessList);
            // There is one header row plus one row per question, with eight cells per row: the
            // header has eight captions and each question adds eight controls. With 3 questions,
            // RowCount is 4.
            this.MenuTableQuestionList.RowCount = bizR.DataList.Count + 1;
            this.MenuTableQuestionList.TurnBackNumber = 8;
            this.MenuTableQuestionList.TextHorizontalAlign = HorizontalAlign.Left;

            this.MenuTableQuestionList.CssClass = "AdminTable";
            // The captions are added only when there is at least one question, so with no
            // questions the single row gets no captions.
            if (bizR.DataList.Count > 0)
            {
                this.MenuTableQuestionList.AddContex("No.");
                this.MenuTableQuestionList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0121"));
                this.MenuTableQuestionList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0109"));
                // This caption is a literal, unlike its neighbours, which come from message keys.
                this.MenuTableQuestionList.AddContex("行数");
                this.MenuTableQuestionList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0071"));
                // AdminD0073 is added three times, one caption for each of the three button
                // columns.
                this.MenuTableQuestionList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0073"));
                this.MenuTableQuestionList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0073"));
                this.MenuTableQuestionList.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0073"));
            }

            // i is the table row of the current question. Row 0 is the header, so the first
            // question sits in row 1, and itemOrderChangeButton_Click uses this number to find the
            // row's inputs.
            int i = 1;
            foreach (SYLAREL.BusinessLogic.BizResultElement ele in bizR.DataList)
            {
                PriteRex.Logic.QuestionnaireManager.Question.ListQuestionBizResultElement eleTemp
                    = (PriteRex.Logic.QuestionnaireManager.Question.ListQuestionBizResultElement)ele;
                //ID
                SYLAREL.Web.Controls.Label labelTemp = new SYLAREL.Web.Controls.Label();
                labelTemp.Text = eleTemp.ID;
                this.MenuTableQuestionList.AddControl(labelTemp);

                //Contents
                SYLAREL.Web.Controls.Label labelContents = new SYLAREL.Web.Controls.Label();
                labelContents.Text = eleTemp.Contents;
                this.MenuTableQuestionList.AddControl(labelContents);

                //Type
                SYLAREL.Web.Controls.DropDownList dropDownList = new SYLAREL.Web.Controls.DropDownList();
                dropDownList.AddItem(SYLAREL.Core.MessageManager.GetValue("AdminD0126"), "0");
                dropDownList.AddItem(SYLAREL.Core.MessageManager.GetValue("AdminD0127"), "1");
                dropDownList.AddItem(SYLAREL.Core.MessageManager.GetValue("AdminD0128"), "2");
                // The stored type selects the matching entry among the values "0", "1" and "2".
                dropDownList.SelectedValue = eleTemp.QuestionType;

                this.MenuTableQuestionList.AddControl(dropDownList);

                //TextInputRows
                SYLAREL.Web.Controls.ValidatorTextBox textBox = new SYLAREL.Web.Controls.ValidatorTextBox();
                textBox.Width = 30;
                textBox.IMEMode = SYLAREL.Web.Controls.SylarelTextBoxBase.ImeMode.HalfAlphanumerical;
                textBox.ValidateMode = SYLAREL.UI.ControlValidateMode.RequiredInteger;
                // The input-row count is shown and editable only for type "2"; for other types the
                // box stays empty and disabled.
                if (string.Equals(eleTemp.QuestionType, "2"))
                {
                    textBox.Text = eleTemp.TextInputRows;
                    textBox.Enabled = true;
                }
                else
                {
                    textBox.Enabled = false;
                }
                this.MenuTableQuestionList.AddControl(textBox);

                //Order
                SYLAREL.Web.Controls.ValidatorTextBox textBoxOrder = new SYLAREL.Web.Controls.ValidatorTextBox();
                textBoxOrder.Width = 50;
                textBoxOrder.ValidateMode = SYLAREL.UI.ControlValidateMode.RequiredInteger;
                textBoxOrder.IMEMode = SYLAREL.Web.Controls.SylarelTextBoxBase.ImeMode.HalfAlphanumerical;
                textBoxOrder.Text = eleTemp.QuestionOrder;
                this.MenuTableQuestionList.AddControl(textBoxOrder);

                //Re Order
                SYLAREL.Web.Controls.ValidatorButton buttonOrder = new SYLAREL.Web.Controls.ValidatorButton();
                // The button carries the question ID and its table row index, not the stored
                // order. The order that is saved is read from that row's order box.
                buttonOrder.UserDatas["QuestionID"] = eleTemp.ID;
                buttonOrder.UserDatas["Order"] = i.ToString();
                // InitPage recreates the buttons in the same order on each request, so their
                // generated IDs match the ones rendered and a click reaches this handler.
                buttonOrder.Click += new EventHandler(itemOrderChangeButton_Click);
                buttonOrder.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0112");
                this.MenuTableQuestionList.AddControl(buttonOrder);

                //Append QuestionItem button
                SYLAREL.Web.Controls.Button buttonAppendQuestionItem = new SYLAREL.Web.Controls.Button();
                buttonAppendQuestionItem.UserDatas["QuestionID"] = eleTemp.ID;
                buttonAppendQuestionItem.Click += new EventHandler(itemAppendButton_Click);
                buttonAppendQuestionItem.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0123");
                // Appending items is not offered for type "2", matching CustomButtonEdit_Click,
                // which skips the item editor for that type.
                buttonAppendQuestionItem.Enabled = !string.Equals(eleTemp.QuestionType, "2");
                this.MenuTableQuestionList.AddControl(buttonAppendQuestionItem);

                //Delete button
                SYLAREL.Web.Controls.Button button = new SYLAREL.Web.Controls.Button();
                button.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0031");
                button.ConfirmMessage = SYLAREL.Core.MessageManager.GetValue("AdminD0037");
                button.UserDatas["QuestionID"] = eleTemp.ID;
                button.Click += new EventHandler(deleteButton_Click);
                this.MenuTableQuestionList.AddControl(button);

                i++;
            }

            this.MenuTableQuestionList.Flush();
        }

        /// <summary>
        /// Deletes the question and then its items, both by the same question ID and both enlisted
        /// in one transaction.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            SYLAREL.DataAccess.SylarelTransaction trans = new SYLAREL.DataAccess.SylarelTransaction();

            PriteRex.Logic.QuestionnaireManager.Question.DeleteQuestionBizProcess bizP = new PriteRex.Logic.QuestionnaireManager.Question.DeleteQuestionBizProcess();
            bizP.ID = ((SYLAREL.Web.Controls.Button)sender).UserDatas["QuestionID"];

            PriteRex.Logic.QuestionnaireManager.Question.DeleteQuestionBizLogic bizL = new PriteRex.Logic.QuestionnaireManager.Question.DeleteQuestionBizLogic();
            bizL.JoinTransaction(trans);
            SYLAREL.BusinessLogic.BizResult bizR = bizL.Execute(bizP);

            PriteRex.Logic.QuestionnaireManager.Question.DeleteItemsBizProcess bizP2 = new PriteRex.Logic.QuestionnaireManager.Question.DeleteItemsBizProcess();
            bizP2.QuestionID = ((SYLAREL.Web.Controls.Button)sender).UserDatas["QuestionID"];

            PriteRex.Logic.QuestionnaireManager.Question.DeleteItemsBizLogic bizL2 = new PriteRex.Logic.QuestionnaireManager.Question.DeleteItemsBizLogic();
            bizL2.JoinTransaction(trans);
            SYLAREL.BusinessLogic.BizResult bizR2 = bizL2.Execute(bizP2);

            // Committed only when both steps succeed; else the connection closes uncommitted when
            // the page unloads, and neither delete is kept.
            if (!bizR.Result || !bizR2.Result)
            {
                SYLAREL.Web.Controls.WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("PageD0034"));
                return;
            }
            trans.Commit();

            //refresh
            this.Response.Redirect("~/Admin/Questionnaire/QuestionManager.aspx");
        }

        /// <summary>
        /// Saves the type, input-row count and order typed into one row, not only the order.
        /// </summary>
        private void itemOrderChangeButton_Click(object sender, EventArgs e)
        {
            int i = int.Parse(((SYLAREL.Web.Controls.ValidatorButton)sender).UserDatas["Order"]);

            //Update
            PriteRex.Logic.QuestionnaireManager.Question.UpdateQuestionBizProcess bizP = new PriteRex.Logic.QuestionnaireManager.Question.UpdateQuestionBizProcess();

            bizP.ID = ((SYLAREL.Web.Controls.ValidatorButton)sender).UserDatas["QuestionID"];
            // Cells 2, 3 and 4 hold the type list, the rows box and the order box, in the order
            // InitPage adds them, and Controls[0] is the single control in each cell. If the
            // columns there are reordered, these indices must change with them. For example, the
            // second question's button holds "2", so its values come from Rows[2].
            bizP.QuestionType = ((SYLAREL.Web.Controls.DropDownList)this.MenuTableQuestionList.Rows[i].Cells[2].Controls[0]).SelectedValue;
            bizP.TextInputRows = ((SYLAREL.Web.Controls.ValidatorTextBox)this.MenuTableQuestionList.Rows[i].Cells[3].Controls[0]).Text;
            bizP.Order = ((SYLAREL.Web.Controls.ValidatorTextBox)this.MenuTableQuestionList.Rows[i].Cells[4].Controls[0]).Text;

            PriteRex.Logic.QuestionnaireManager.Question.UpdateQuestionBizLogic bizL = new PriteRex.Logic.QuestionnaireManager.Question.UpdateQuestionBizLogic();
            SYLAREL.BusinessLogic.BizResult bizR = bizL.Execute(bizP);

            if (bizR.Result)
            {
                //refresh
                SYLAREL.Web.Controls.WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }

        /// <summary>
        /// Hands the question to the item editor through the session, not through the query string.
        /// </summary>
        private void itemAppendButton_Click(object sender, EventArgs e)
        {
            PriteRex.CaSession.QuestionID = ((SYLAREL.Web.Controls.Button)sender).UserDatas["QuestionID"];
            this.Response.Redirect("~/Admin/Questionnaire/QuestionItemEdit.aspx");
        }

        /// <summary>
        /// Inserts a new question into the session's questionnaire using the type, order, contents
        /// and input-row fields of the form.
        /// </summary>
        protected void CustomButtonEdit_Click(object sender, EventArgs e)
        {
             PriteRex.Logic.QuestionnaireManager.Question.InsertQuestionBizProcess bizP 
                 = new PriteRex.Logic.QuestionnaireManager.Question.InsertQuestionBizProcess();
            bizP.QuestionType = this.CustomDropDownListType.SelectedValue;
            bizP.QuestionOrder = this.CustomTextBoxOrder.Text;
            bizP.QuestionnaireID = PriteRex.CaSession.QuestionnaireID;
            bizP.Contents = this.CustomTextBoxContents.Text;
            bizP.TextInputRows = this.TextBoxInputRows.Text;

            PriteRex.Logic.QuestionnaireManager.Question.InsertQuestionBizLogic bizL
                = new PriteRex.Logic.QuestionnaireManager.Question.InsertQuestionBizLogic();
            SYLAREL.BusinessLogic.BizResult bizR = bizL.Execute(bizP);

            if (bizR.Result)
            {
                // For types other than "2", the new question's ID is fetched with
                // GetCurrentInsertedBizLogic, which takes no process object, stored in the
                // session, and the item editor is opened. A type "2" question returns to this list
                // instead.
                if (!string.Equals(this.CustomDropDownListType.SelectedValue, "2"))
                {
                    PriteRex.Logic.QuestionnaireManager.Question.GetCurrentInsertedBizLogic bizL2
                        = new PriteRex.Logic.QuestionnaireManager.Question.GetCurrentInsertedBizLogic();
                    SYLAREL.BusinessLogic.BizResult bizR2 = bizL2.Execute(null);

                    PriteRex.CaSession.QuestionID = bizR2.ResultData.ToString();

                    this.Response.Redirect("~/Admin/Questionnaire/QuestionItemEdit.aspx");
                }
                else
                {
                    this.Response.Redirect("~/Admin/Questionnaire/QuestionManager.aspx");
                }
            }
        }
        /// <summary>
        /// This only shows the rows inputs. InitPage hides them on every request, so choosing
        /// another type hides them again on that same postback.
        /// </summary>
        protected void CustomDropDownListType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.Equals(this.CustomDropDownListType.SelectedValue, "2"))
            {
                this.LabelInputRows.Visible = true;
                this.TextBoxInputRows.Visible = true;
            }
        }
    }
}
