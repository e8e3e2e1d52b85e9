/*
 * Lists every user group in an admin table, one row per group with an edit button and a delete
 * button. Page_Load rebuilds the table and its buttons on every request, postbacks included. The
 * rebuild recreates each button's Click handler, so a click on the dynamic buttons is handled.
 * Edit and the append button redirect to GroupEdit.aspx; delete removes the group in a transaction
 * and returns here through a message box.
 */
using System;
using PriteRex;
using PriteRex.Logic.GroupInfo;
using PriteRex.Pages;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using SYLAREL.Web.Controls;


namespace WebApplication.Admin.UserManager
{
    public partial class GroupManagement : SecurityPage
    {
        private const string TransitionDefinition_Postback = "GroupEdit.aspx";
        private const string TransitionDefinition_OperationResult = "GroupManagement.aspx";

        /// <summary>
        /// ページの初期化メソッド
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントの引数</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // ユーザーインターフェースの初期化
            InitInterface();
        }

        /// <summary>
        /// ページのロード時イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントの引数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The group list is fetched again on every request, so a deletion shows up after the
            // redirect.
            ListGroupInfoBizLogic logic = new ListGroupInfoBizLogic();
            ListGroupInfoBizResult result = logic.Execute(null) as ListGroupInfoBizResult;

            MenuTable1.InitTable(MenuTableDisplayType.BottomCaption);
            // Three controls are added per group and three captions are added, matching a
            // turn-back of 3.
            MenuTable1.TurnBackNumber = 3;
            // One row more than the number of groups; for example, 4 groups give 5 rows.
            MenuTable1.RowCount = result.DataList.Count + 1;
            MenuTable1.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            MenuTable1.AddContex(MessageManager.GetValue("AdminD0155"));
            MenuTable1.AddContex(MessageManager.GetValue("AdminD0073"));
            MenuTable1.AddContex(MessageManager.GetValue("AdminD0073"));
            MenuTable1.CssClass = "AdminTable";
            foreach (ListGroupInfoBizResultElement info in result.DataList)
            {
                Label nameLabel = new Label();
                nameLabel.Text = info.GroupName;
                MenuTable1.AddControl(nameLabel);

                Button button1 = new Button();
                // The group ID is stored on the button so that the shared click handlers know
                // which row was clicked.
                button1.UserDatas["GroupID"] = info.GroupID.ToString();
                button1.Click += editButton_Click;
                button1.Text = MessageManager.GetValue("AdminD0008");
                MenuTable1.AddControl(button1);

                Button button2 = new Button();
                button2.ConfirmMessage = MessageManager.GetValue("AdminD0037");
                button2.UserDatas["GroupID"] = info.GroupID.ToString();
                button2.Text = MessageManager.GetValue("AdminD0031");
                button2.Click += deleteButton_Click;
                MenuTable1.AddControl(button2);
            }
            MenuTable1.Flush();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            // Opens the edit form for the group ID stored on the clicked button.
            Response.Redirect("GroupEdit.aspx?GroupId=" + ((Button)sender).UserDatas["GroupID"]);
        }

        public void deleteButton_Click(object sender, EventArgs e)
        {
            // The delete is committed in its own transaction before the message box leaves for the
            // list page.
            SylarelTransaction transaction = new SylarelTransaction();
            DeleteGroupBizProcess process = new DeleteGroupBizProcess();
            process.GroupId = Convert.ToInt32(((Button)sender).UserDatas["GroupID"]);
            DeleteGroupBizLogic logic = new DeleteGroupBizLogic();
            logic.JoinTransaction(transaction);
            logic.Execute(process);
            transaction.Commit();
            WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
        }

        /// <summary>
        /// ユーザーインターフェースの初期化メソッド
        /// </summary>
        private void InitInterface()
        {
            // 新規登録ボタン
            ButtonAppend.Text = MessageManager.GetValue("AdminD0154");
        }

        /// <summary>
        /// GroupEdit.aspx is opened without a GroupId, unlike the edit buttons.
        /// </summary>
        protected void Append_Click(object sender, EventArgs e)
        {
            Response.Redirect(TransitionDefinition_Postback);
        }
    }
}
