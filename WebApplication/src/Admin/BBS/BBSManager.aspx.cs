/*
 * Builds the admin list of forums on every request: it fetches all forums and fills MenuTable with
 * a name, a content text and two buttons for each forum. Because the buttons are created in
 * Page_Load on postbacks too, ASP.NET can raise their Click events after Load. The edit handler
 * redirects to BbsEdit.aspx with the forum ID, and the delete handler deletes the forum and shows
 * a result message. ButtonAdd opens BbsEdit.aspx with no ID.
 */
using System;
using SYLAREL.Web.Controls;
using PriteRex.Logic.BBS;
using SYLAREL;
using SYLAREL.BusinessLogic;

namespace WebApplication.Admin.BBS
{
    public partial class BBSManager : PriteRex.Pages.SecurityPage
    {
        /// <summary>
        /// Prefixes used to build the two content markers shown for each forum in initPage.
        /// </summary>
        private const string ForumPrefix = "Forum";
        private const string BlogPrefix = "Blog";
        private const String TransitionDefinition_OperationResult = "BBSManager.aspx";



        protected void Page_Init(object sender, EventArgs e)
        {
            this.initInterface();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            this.initPage();
        }



        private void initInterface()
        {
            ButtonAdd.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0165");
        }
        private void initPage()
        {
            ListForumBizLogic logic = new ListForumBizLogic();
            ListForumBizResult result = (ListForumBizResult)logic.Execute(null);


            MenuTable.InitTable(MenuTableDisplayType.Vertical);
            // One row per forum plus one more, and a wrap count of 4 that matches the four header
            // texts and the four controls added for each forum.
            MenuTable.RowCount = result.DataList.Count + 1;
            MenuTable.TurnBackNumber = 4;
            MenuTable.CssClass = "AdminTable";

            // Header texts are added only when there is at least one forum; with none, only
            // InitTable and Flush run on the table.
            if (result.DataList.Count > 0)
            {
                MenuTable.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0166"));
                MenuTable.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0179"));
                MenuTable.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0073"));
                MenuTable.AddContex(SYLAREL.Core.MessageManager.GetValue("AdminD0073"));
            }
            int rowIndex = 1;
            foreach (ListForumBizResultElement forum in result.DataList)
            {
                //Ãû³Æ
                Label nameLabel = new Label();
                nameLabel.Text = forum.ForumName;
                MenuTable.AddControl(nameLabel);


                Label contentLabel = new Label();


                // For a forum with ID 7 this yields ++Forum(7)++<br />++Blog(7)++, two lines in
                // one label.
                contentLabel.Text =
                    "++" + ForumPrefix + "(" + forum.ID + ")++" +
                    "<br />" +
                    "++" + BlogPrefix + "(" + forum.ID + ")++";
                MenuTable.AddControl(contentLabel);



                //µÝ¼õÒÆ¶¯°´Å¥
                ValidatorButton upButton = new ValidatorButton();
                // The forum ID is stored on the button in UserDatas so the shared handler can tell
                // which row was clicked.
                upButton.UserDatas["TagID"] = forum.ID.ToString();
                upButton.UserDatas["RowIndex"] = rowIndex.ToString();
                upButton.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0008");
                upButton.Click += new EventHandler(this.updateButton_Click);
                MenuTable.AddControl(upButton);


                ValidatorButton delButton = new ValidatorButton();
                delButton.UserDatas["TagID"] = forum.ID.ToString();
                delButton.ConfirmMessage = SYLAREL.Core.MessageManager.GetValue("AdminD0037");
                delButton.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0031");
                delButton.Click += new EventHandler(this.delButton_Click);
                MenuTable.AddControl(delButton);

                rowIndex++;
            }
            MenuTable.Flush();

        }


        private void updateButton_Click(object sender, EventArgs e)
        {
            // Reads the forum ID stored on the clicked button and opens the editor for that forum.
            this.Response.Redirect("BbsEdit.aspx?BbsID=" + ((SylarelButtonBase)sender).UserDatas["TagID"]);
        }
        private void delButton_Click(object sender, EventArgs e)
        {
            DeleteForumBizProcess process = new DeleteForumBizProcess();
            process.ID = ((SylarelButtonBase)sender).UserDatas["TagID"];

            DeleteForumBizLogic logic = new DeleteForumBizLogic();
            // On success a message is shown with BBSManager.aspx as the transition target; when
            // Result is false nothing is shown.
            BizResult result = logic.Execute(process);

            if (result.Result)
            {
                WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"),
                    TransitionDefinition_OperationResult);
            }

        }
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            this.Response.Redirect("BbsEdit.aspx");
        }

    }
}
