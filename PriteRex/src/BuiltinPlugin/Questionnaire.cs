/*
 * Renders a questionnaire embedded in page content and stores the answers a visitor submits. The
 * plugin matches content tokens of the form Questionnaire(n), adds the form stylesheet to the page
 * header, and on the first page load gives the form a fresh session ID kept in view state. That ID
 * keeps control IDs and validation groups the same across the postback. createForm fetches the
 * questions and their choices and builds a table of text boxes, radio buttons or checkbox lists
 * whose IDs combine the session ID, a marker word and the question ID. submitButton_Click later
 * scans the posted form keys for those markers, checks each answer against the map from
 * loadQuestionItems, inserts the rows in one transaction, sends a notice mail and redirects; it
 * reads the FormId that createForm set when the controls were rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web;

using PriteRex.Plugin;
using PriteRex.Logic;
using PriteRex.Logic.QuestionnaireManager;
using PriteRex.Logic.QuestionnaireManager.Question;
using PriteRex.Logic.QuestionnaireManager.Questionnaire;
using PriteRex.Logic.QuestionnaireManager.QuestionItem;
using PriteRex.Logic.QuestionnaireManager.Response;

using SYLAREL.Web;
using SYLAREL.Web.Controls;
using SYLAREL.Web.Validator;

using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using SYLAREL.Core;
using PriteRex.Utility;

using Label = SYLAREL.Web.Controls.Label;
using TextBox = SYLAREL.Web.Controls.TextBox;
using RadioButton = SYLAREL.Web.Controls.RadioButton;
using Button = SYLAREL.Web.Controls.Button;
using Panel = System.Web.UI.WebControls.Panel;
using CheckBoxList = System.Web.UI.WebControls.CheckBoxList;
using ListItem = System.Web.UI.WebControls.ListItem;
using RequiredFieldValidator = SYLAREL.Web.Validator.RequiredFieldValidator;
using StringUtility = SYLAREL.Core.StringUtility;

namespace PriteRex.BuiltinPlugin
{
    /// <summary>
    /// 制作アンケート
    /// </summary>
    class Questionnaire : ContentPluginBase, IContentInlinePlugin
    {
        #region Property

        /// <summary>
        /// Questionnaire ID taken from the first plugin parameter in createForm; the submit handler
        /// reads it to tag each response row and to reload the valid questions.
        /// </summary>
        private string formId_ = String.Empty;
        public string FormId
        {
            get 
            {
                return formId_;
            }
            set 
            {
                formId_ = value;
            }
        }

        private string formSessionId_ = String.Empty;
        /// <summary>
        /// View state key pattern; the ClientID fills the placeholder, so several questionnaire
        /// instances on one page keep separate session IDs.
        /// </summary>
        private const string FormSessionIdViewName = "{0}FormSessionId";
        public string FormSessionId
        {
            get 
            {
                // Falls back to the backing field when view state has no entry under this
                // instance's key.
                object state = WebContext.Current.ViewState[String.Format(FormSessionIdViewName, ClientID)];
                return state == null ? formSessionId_ : Convert.ToString(state);
            }
            set 
            {
                // Writes both the field and view state so the same ID is read back on the postback
                // and the rebuilt controls get the IDs and group names the browser posted.
                formSessionId_ = value;
                WebContext.Current.ViewState[String.Format(FormSessionIdViewName, ClientID)] = formSessionId_;
            }
        }

        #endregion

        #region IContentInlinePlugin メンバ

        public string RegionString
        {
            // Matches the whole token, such as "Questionnaire(12)", with one or more digits
            // between the parentheses.
            get { return @"(^(Questionnaire\()([0-9]{1,})(\))$)"; }
        }

        public List<Control> ConvertControls(params string[] param)
        {
            // Adds a link to Form.css from the skin directory to the page header each time the
            // token is converted.
            HtmlLink link = new HtmlLink();
            link.Href = CaSettings.SkinDirectory + "Form.css";
            link.Attributes.Add("rel", "stylesheet");
            link.Attributes.Add("type", "text/css");
            PageInstance.Header.Controls.Add(link);

            // A new 32-character hex GUID is made only on the first request; postbacks keep the
            // stored one so posted keys still line up with the recreated controls.
            if (!PageInstance.IsPostBack)
            {
                FormSessionId = Guid.NewGuid().ToString("N");
            }

            return new List<Control>() { this.createForm(param) };
        }

        #endregion

        /// <summary>
        /// アンケート表示作成
        /// </summary>
        /// <param name="param">表示させん内容</param>
        /// <returns></returns>
        private MenuTable createForm(string[] param)
        {
            // The first parameter, trimmed, is used as the questionnaire ID for both the query and
            // the response rows.
            this.FormId = param[0].Trim();

            ListQuestionBizProcess Param = new ListQuestionBizProcess();
            Param.QuestionnaireID = this.FormId;

            ListQuestionBizLogic Biz = new ListQuestionBizLogic();
            ListQuestionBizResult Result = (ListQuestionBizResult)Biz.Execute(Param);


            MenuTable FormTable = new MenuTable();
            FormTable.InitTable(MenuTableDisplayType.Vertical);
            FormTable.TurnBackNumber = 1;
            // Two rows per question (title and input) plus two more for the verify field and the
            // button; for example 3 questions give 8 rows.
            FormTable.RowCount = Result.DataList.Count * 2 + 2;
            FormTable.TextHorizontalAlign = HorizontalAlign.Left;
            FormTable.Width = new Unit(100, UnitType.Percentage);
            FormTable.CellPadding = 0;
            FormTable.CellSpacing = 0;

            

            foreach (ListQuestionBizResultElement Element in Result.DataList)
            {
                Label TitleLabel = new Label();
                TitleLabel.Text = Element.Contents;
                FormTable.AddControl(TitleLabel, "QuestionnaireTitle");

                // Type "2" is free text; any other type is treated as a choice question and its
                // items are queried.
                if (String.Equals(Element.QuestionType, "2"))
                {
                    Panel InputPanel = new Panel();

                    TextBox InputQuestion = new TextBox();
                    // The ID is session ID + "InputQuestion" + question ID; the submit handler
                    // finds that marker in the posted key and takes the question ID after it.
                    InputQuestion.ID = this.FormSessionId+"InputQuestion" + Element.ID;
                    InputQuestion.Columns = 50;
                    // Every input, validator and the submit button share the session ID as
                    // validation group, so only this form's validators run when its button is
                    // pressed.
                    InputQuestion.ValidationGroup = this.FormSessionId;
                    // More than one row switches the box to multi-line; the row count is applied
                    // either way.
                    if(Convert.ToInt32(Element.TextInputRows)>1)
                        InputQuestion.TextMode = TextBoxMode.MultiLine;
                    InputQuestion.Rows = Convert.ToInt32(Element.TextInputRows);
                    InputPanel.Controls.Add(InputQuestion);

                    RequiredFieldValidator Require = new RequiredFieldValidator();
                    Require.ControlToValidate = InputQuestion.ID;
                    Require.ValidationGroup = this.FormSessionId;
                    InputPanel.Controls.Add(Require);

                    // Adds a string-range check with bounds 2 and 120 on the same text box, next
                    // to the required-field check.
                    RangeStringValidator Range = new RangeStringValidator();
                    Range.ControlToValidate = InputQuestion.ID;
                    Range.MinimumValue = 2;
                    Range.MaximumValue = 120;
                    Range.ValidationGroup = this.FormSessionId;
                    InputPanel.Controls.Add(Range);

                    FormTable.AddControl(InputPanel, "QuestionnaireQuestion");
                }
                else
                {
                    ListQuestionItemBizProcess ParamItem = new ListQuestionItemBizProcess();
                    ParamItem.QuestionID = Element.ID;

                    ListQuestionItemBizLogic BizItem = new ListQuestionItemBizLogic();
                    ListQuestionItemBizResult ResultItem = (ListQuestionItemBizResult)BizItem.Execute(ParamItem);

                    MenuTable Table = new MenuTable();
                    Table.InitTable(MenuTableDisplayType.Vertical);
                    Table.TurnBackNumber = 1;
                    // One row per choice plus one extra row.
                    Table.RowCount = ResultItem.DataList.Count + 1;
                    Table.TextHorizontalAlign = HorizontalAlign.Left;
                    Int32 index = 0;

                    CheckBoxList List = new CheckBoxList();
                    List.ValidationGroup = this.FormSessionId;
                    // The list ID carries the "SelectQuestion" marker so its posted keys can be
                    // matched in the submit handler.
                    List.ID = this.FormSessionId+"SelectQuestion" + Element.ID;
                    Panel SelecPanel = new Panel();
                    Boolean hasRadio = false;
                    foreach (ListQuestionItemBizResultElement ElementItem in ResultItem.DataList)
                    {
                        // Type "0" gives single-choice radios and type "1" gives checkbox items;
                        // for other types no choice control is added.
                        if (String.Equals(Element.QuestionType, "0"))
                        {
                            RadioButton Radio = new RadioButton();
                            Radio.ID = this.FormSessionId+ "Item" + ElementItem.ID;
                            Radio.Text = ElementItem.ItemContents;
                            // The first option starts checked, so a radio question always posts a
                            // value.
                            Radio.Checked =0==index;
                            // All radios of one question share this group name, making them
                            // exclusive; the posted key is the group name, so it carries the
                            // marker and question ID.
                            Radio.GroupName = this.FormSessionId + "SelectQuestion" + Element.ID;
                            Table.AddControl(Radio);
                            hasRadio = true;
                        }
                        else if (String.Equals(Element.QuestionType, "1"))
                        {
                            ListItem Item = new ListItem();
                            Item.Text = ElementItem.ItemContents;
                            // The item value embeds "Item" and the choice ID, which the submit
                            // handler cuts out after the "Item" text.
                            Item.Value = this.FormSessionId+ "Item" + ElementItem.ID;
                            List.Items.Add(Item);
                        }
                        index++;
                    }
                    // hasRadio is true only when radios were added. Otherwise the checkbox list is
                    // shown, even when it has no items.
                    if (hasRadio)
                    {
                        Table.Flush();
                        FormTable.AddControl(Table, "QuestionnaireQuestion");
                    }
                    else
                    {
                        SelecPanel.Controls.Add(List);

                        CheckBoxListValidator Valid = new CheckBoxListValidator();
                        Valid.ValidationGroup = this.FormSessionId;
                        Valid.ControlToValidate = List.ID;
                        SelecPanel.Controls.Add(Valid);
                        FormTable.AddControl(SelecPanel, "QuestionnaireQuestion");
                    }

                }
            }

            // The verify-code box is added only when the setting is on and joins the same
            // validation group.
            if (CaSettings.IsFormUseVerifyImage)
            {
                VerifyCodeTextBox verify = new VerifyCodeTextBox();
                verify.ValidationGroup = this.FormSessionId;
                FormTable.AddControl(verify, "QuestionnaireButtonCell");
            }

            Button SubmitButton = new Button();
            SubmitButton.Text = MessageManager.GetValue("PageD0010");
            SubmitButton.ValidationGroup = this.FormSessionId;
            SubmitButton.CssClass = "PageButton";
            // The handler is attached while building, so the button has to be recreated on the
            // postback for the click to be raised.
            SubmitButton.Click += new EventHandler(submitButton_Click);
            FormTable.AddControl(SubmitButton, "QuestionnaireButtonCell");

            FormTable.Flush();
            return FormTable;
        }



        /// <summary>
        /// 提交按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void submitButton_Click(object sender, EventArgs e)
        {
            // One timestamp and one response GUID are shared by every row of this submission,
            // grouping its answers.
            DateTime Time = DateTime.Now;
            String ResponseSession = Guid.NewGuid().ToString("N");
            // Maps each valid question ID to its choice IDs, with null for text questions, so
            // posted keys can be checked against it.
            Dictionary<String, HashSet<String>> Questions = this.loadQuestionItems();
            // All inserts join this transaction, and it is committed only after every posted key
            // is handled.
            SylarelTransaction Transaction = new SylarelTransaction();
            foreach (String Key in HttpContext.Current.Request.Form.AllKeys)
            {
                Int32 IndexInput = Key.IndexOf("InputQuestion");
                // The index must be above 1 because the session ID prefix comes before the marker,
                // and a missing marker gives -1.
                if (IndexInput > 1)
                {
                    InsertResponseBizProcess Param = new InsertResponseBizProcess();

                    // 13 is the length of "InputQuestion"; for "…InputQuestion15" the question ID
                    // is "15".
                    String Value = Key.Substring(IndexInput + 13);
                    HashSet<String> InputItems;
                    // Skips keys whose question is unknown or is a choice question; only IDs
                    // mapped to null are saved as text.
                    if (!Questions.TryGetValue(Value, out InputItems) || InputItems != null)
                        continue;

                    Param.QuestionID = Value;
                    Param.Content = HttpContext.Current.Request.Form[Key];
                    // Text answers use "0" as the item ID and keep the typed value as content.
                    Param.QuestionItemID = "0";
                    Param.QuestionnaireID = this.FormId;
                    Param.ResponseDatatime = Time.ToString();
                    Param.ResponseSession = ResponseSession;

                    //実行を開始
                    InsertResponseBizLogic Biz = new InsertResponseBizLogic();
                    Biz.JoinTransaction(Transaction);
                    Biz.Execute(Param);

                }
                else
                {
                    Int32 IndexSelect = Key.IndexOf("SelectQuestion");
                    if (IndexSelect > 1)
                    {
                        // The posted value is split on commas, and a row is attempted for each
                        // part.
                        String[] Value = StringUtility.SpiltString(HttpContext.Current.Request.Form[Key], ",");
                        foreach (String item in Value)
                        {
                            InsertResponseBizProcess Param = new InsertResponseBizProcess();
                            // 14 is the length of "SelectQuestion"; for a checkbox key it leaves
                            // "7$2", for a radio group "7".
                            String QuestionKey = Key.Substring(IndexSelect + 14);
                            // A "$" marks a checkbox item key of the form question ID, "$", item
                            // index; radio keys have none.
                            if (QuestionKey.IndexOf("$") > 0)
                            {
                                CheckBoxList box = PageInstance.FindControl(Key) as CheckBoxList;
                                Int32 ItemIndex;
                                // Skips the item when the control is not found, the index is not a
                                // number, or it lies outside the list's items.
                                if (box == null || !Int32.TryParse(QuestionKey.Split('$')[1], out ItemIndex)
                                    || ItemIndex < 0 || ItemIndex >= box.Items.Count)
                                    continue;
                                Param.QuestionID = QuestionKey.Split('$')[0];
                                String val=box.Items[ItemIndex].Value;
                                // The choice ID is read from the item's Value, after the "Item"
                                // text, rather than from the posted value.
                                Param.QuestionItemID = val.Substring(val.IndexOf("Item") + 4);
                            }
                            else
                            {
                                Param.QuestionID = QuestionKey;
                                // For radios the posted value holds the choice ID after the "Item"
                                // text.
                                Param.QuestionItemID = item.Substring(item.IndexOf("Item") + 4);
                            }
                            HashSet<String> SelectItems;
                            // Keeps only choices that belong to this question; text questions have
                            // a null set and are skipped here.
                            if (!Questions.TryGetValue(Param.QuestionID, out SelectItems) || SelectItems == null
                                || !SelectItems.Contains(Param.QuestionItemID))
                                continue;
                            // Choice answers store a single space as content; the item ID carries
                            // the answer.
                            Param.Content = " ";
                            Param.QuestionnaireID = this.FormId;
                            Param.ResponseDatatime = Time.ToString();
                            Param.ResponseSession = ResponseSession;

                            //実行を開始
                            InsertResponseBizLogic Biz = new InsertResponseBizLogic();
                            Biz.JoinTransaction(Transaction);
                            Biz.Execute(Param);
                        }
                    }
                }
            }

            // Commit happens once, after every posted key has been handled.
            Transaction.Commit();

            #region メール送信

            // Fetches the questionnaire name to put in the notice mail's subject and body.
            GetQuestionnaireNameBizProcess questionParam = new GetQuestionnaireNameBizProcess();
            questionParam.ID = this.FormId;

            GetQuestionnaireNameBizLogic BussinessLogic = new GetQuestionnaireNameBizLogic();
            BizResult questionResult = BussinessLogic.Execute(questionParam);

            string questionContents = questionResult.ResultData.ToString ();
            MailUtil mail = new MailUtil();
            mail.SendMail("【アンケート】「" + questionContents + "」の回答がある", "「"+ questionContents + "」に回答が来ました。");

            #endregion
            // Sends the visitor to the result page with a success flag and the message ID.
            HttpContext.Current.Response.Redirect("UserOperateResult.aspx?Result=true&MessageId=PageD0031");
        }

        /// <summary>
        /// アンケートの質問と選択肢IDを取得（記述式はnull）
        /// </summary>
        private Dictionary<String, HashSet<String>> loadQuestionItems()
        {
            // Each question ID maps to a set of its choice IDs, or to null for text questions.
            Dictionary<String, HashSet<String>> Questions = new Dictionary<String, HashSet<String>>();
            ListQuestionBizProcess Param = new ListQuestionBizProcess();
            Param.QuestionnaireID = this.FormId;
            ListQuestionBizResult Result = (ListQuestionBizResult)new ListQuestionBizLogic().Execute(Param);
            foreach (ListQuestionBizResultElement Element in Result.DataList)
            {
                HashSet<String> Items = null;
                // Item sets are loaded only for non-text questions, one query per question.
                if (!String.Equals(Element.QuestionType, "2"))
                {
                    Items = new HashSet<String>();
                    ListQuestionItemBizProcess ParamItem = new ListQuestionItemBizProcess();
                    ParamItem.QuestionID = Element.ID;
                    ListQuestionItemBizResult ResultItem = (ListQuestionItemBizResult)new ListQuestionItemBizLogic().Execute(ParamItem);
                    foreach (ListQuestionItemBizResultElement ElementItem in ResultItem.DataList)
                        Items.Add(ElementItem.ID);
                }
                // Assigning by index, so a repeated question ID keeps the last entry instead of
                // throwing.
                Questions[Element.ID] = Items;
            }
            return Questions;
        }


    }
}
