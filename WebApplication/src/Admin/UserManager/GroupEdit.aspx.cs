/*
 * Creates or renames a user group. An integer GroupId in the query string selects edit mode, and
 * its absence selects create mode. In edit mode, Page_Load prefills TextBoxGroupName from
 * GetGroupInfoBizLogic on the first request, and ButtonUpdate_Click sends the edited name to
 * UpdateGroupBizLogic. In create mode the handler sends the name alone to InsertGroupBizLogic.
 * Either way, a successful result shows a message and moves to GroupManagement.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SYLAREL.Core;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.Web.Controls;
using SYLAREL.BusinessLogic;
using PriteRex.Logic.GroupInfo;

namespace WebApplication.Admin.UserManager
{
    public class GroupEdit : SecurityPage
    {
        /// <summary>
        /// 遷移先のURL。操作の結果を通知するページへのURLです。
        /// </summary>
        private const string TransitionDefinition_OperationResult = "GroupManagement.aspx";

        protected SYLAREL.Web.Controls.Label LabelGroupName;
        protected SYLAREL.Web.Controls.TextBox TextBoxGroupName;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator1;
        protected SYLAREL.Web.Controls.Button ButtonUpdate;

        /// <summary>
        /// クエリーストリング。操作のIDが含まれます。
        /// </summary>
        private string QueryString_GroupID = string.Empty;

        protected void Page_Init(object sender, EventArgs e)
        {
            // Sets the label and button texts during Init, so they are in place on every request
            // before Load runs.
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, so ButtonUpdate_Click on a postback still knows whether it is
            // editing or inserting.
            initQueryString();

            // The name is prefilled only on the first request. On a postback the text box holds
            // what the user typed, and reloading here would overwrite it before ButtonUpdate_Click
            // reads it.
            if (!IsPostBack)
            {              
                //クエリーストリングにグループID(_GroupId)が格納されている場合
                //グループ情報取得処理を行います。
                if (!string.IsNullOrEmpty(QueryString_GroupID))
                {
                    GetGroupInfoBizProcess processParm = new GetGroupInfoBizProcess();
                    // Convert.ToInt32 turns the stored string into the ID, for example "7" into 7.
                    processParm.GroupId = Convert.ToInt32(QueryString_GroupID);
                    GetGroupInfoBizLogic bizlogic = new GetGroupInfoBizLogic();
                    GetGroupInfoBizResult result = (GetGroupInfoBizResult)bizlogic.Execute(processParm);

                    this.TextBoxGroupName.Text = result.GroupName;
                }
            }
        }

        /// <summary>
        /// クエリーストリングの初期化を行います。
        /// </summary>
        private void initQueryString()
        {
            // The page treats an empty GroupId as create mode. Any value stored here has first
            // passed ValidateInteger, which the later Convert.ToInt32 calls rely on.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["GroupId"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                { ErrorType = SYLAREL.Core.ErrorType.ContrabandInformation };

            this.QueryString_GroupID = Request.QueryString["GroupId"];
        }

        /// <summary>
        /// 翻訳されたメッセージを表示する処理。フォーマットを行った上でメッセージを取得して画面に表示します。
        /// </summary>
        private void InitInterface()
        {
            // グループ名ラベル
            this.LabelGroupName.Text = MessageManager.GetValue("AdminD0155");

            // 登録ボタンテキスト
            this.ButtonUpdate.Text = MessageManager.GetValue("AdminD0195");
        }

        /// <summary>
        /// 「登録」が押された際に、グループ情報の更新または登録を行います。
        /// </summary>
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            //クエリーストリングにグループID(_GroupId)が格納されている場合
            //グループ情報更新処理を行います。
            if (!string.IsNullOrEmpty(QueryString_GroupID))
            {
                UpdateGroupBizProcess processParm = new UpdateGroupBizProcess();
                processParm.GroupId = Convert.ToInt32(QueryString_GroupID);
                processParm.GroupName = this.TextBoxGroupName.Text;

                UpdateGroupBizLogic bizlogic = new UpdateGroupBizLogic();
                BizResult result = bizlogic.Execute(processParm);

                // Only a true Result shows the message and navigates; a false Result produces no
                // message from this handler.
                if (result.Result == true)
                {
                    WebMessageBox.Show(MessageManager.GetValue("AdminD0030"),
                        TransitionDefinition_OperationResult);
                }
            }
            //クエリーストリングにグループID(_GroupId)が格納されていない場合
            //グループ情報登録処理を行います。
            else
            {
                // No GroupId is set for an insert, and the new group's ID is not read back here.
                InsertGroupBizProcess processParm = new InsertGroupBizProcess();                
                processParm.GroupName = this.TextBoxGroupName.Text;
                InsertGroupBizLogic bizlogic = new InsertGroupBizLogic();
                BizResult result = bizlogic.Execute(processParm);

                if (result.Result == true)
                {
                    WebMessageBox.Show(MessageManager.GetValue("AdminD0030"),
                        TransitionDefinition_OperationResult);
                }
            }
        }
    }
}
