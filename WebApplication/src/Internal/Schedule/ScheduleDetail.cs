/*
 * Shows one schedule, given by the ID query value, to the signed-in user and lets them join,
 * leave, edit, cancel or restore it. Page_Init sets the fixed label and button texts; Page_Load
 * checks the ID, reads the schedule and its join members in one transaction, fills the labels and
 * decides which buttons show. Edit and cancel/restore buttons appear only for the author; join or
 * leave buttons depend on membership and status. Each action handler calls its business logic with
 * the query ID and, on success, shows a message that leads back to Default.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using PriteRex.Logic.Schedule;
using SYLAREL.DataAccess;
using SYLAREL.BusinessLogic;
using PriteRex.Logic.ScheduleJoinMember;
using SYLAREL.Web;


namespace WebApplication.Internal.Schedule
{
    /// <summary>
    /// Page fields below are bound to the markup controls; all texts and visibility are set in
    /// code.
    /// </summary>
    public class ScheduleDetail : PriteRex.Pages.InternalPage
    {
        //出力定義
        private const string TransitionDefinition_OperationResult = "./Default.aspx";

        protected SYLAREL.Web.Controls.Label LabelTitleDes;
        protected SYLAREL.Web.Controls.Label LabelTitle;
        protected SYLAREL.Web.Controls.Label LabelTimeDes;
        protected SYLAREL.Web.Controls.Label LabelTime;
        protected SYLAREL.Web.Controls.Label LabelStatusDes;
        protected SYLAREL.Web.Controls.Label LabelStatus;
        protected SYLAREL.Web.Controls.Label LabelAuthorDes;
        protected SYLAREL.Web.Controls.Label LabelAuthor;
        protected SYLAREL.Web.Controls.Label LabelDescriptionDes;
        protected SYLAREL.Web.Controls.Label LabelDescription;
        protected SYLAREL.Web.Controls.Label LabelJoinMemberDes;
        protected SYLAREL.Web.Controls.Label LabelJoinMember;
        protected SYLAREL.Web.Controls.Label LabelHistoryDes;
        protected SYLAREL.Web.Controls.Label LabelHistory;
        protected SYLAREL.Web.Controls.Button ButtonJoin;
        protected SYLAREL.Web.Controls.Button ButtonQuite;
        protected SYLAREL.Web.Controls.Button ButtonUpdate;
        protected SYLAREL.Web.Controls.Button ButtonCancel;
        protected SYLAREL.Web.Controls.Button ButtonRevival;
        protected SYLAREL.Web.Controls.Button ButtonReturn;

        #region 放query string的變數
        private string QueryString_ScheduleId = string.Empty;

        #endregion

        //**********************************************************************
        // 方    法：Page_Init
        // 目    的：處理Page的Init事件
        // 參    數：
        //    sender - the object that sent the event
        //    e - the event args
        // 備    註：
        //**********************************************************************
        protected void Page_Init(object sender, EventArgs e)
        {
            // Fixed texts are set in Init, before Load fills the data labels.
            initInterface();
        }

        //**********************************************************************
        // 方    法：Page_Load
        // 目    的：處理Page的 Load 事件
        // 參    數：
        //    sender - the object that sent the event
        //    e - the event args
        // 備    註：
        //		1. 控制項初始化使用此 method
        //		2. 大部分的程式邏輯實作在 Event Handler 裏
        //**********************************************************************
        protected void Page_Load(object sender, EventArgs e)
        {
            // Must run first: initScheduleDetail and every handler convert QueryString_ScheduleId
            // with Convert.ToInt32.
            initQueryString();
            initScheduleDetail();
        }

        private void initInterface()
        {
            //標題
            LabelTitleDes.Text = MessageManager.GetValue("ScheduleD0010");
            //內容
            LabelDescriptionDes.Text = MessageManager.GetValue("ScheduleD0011");
            //聯絡我
            LabelJoinMemberDes.Text = MessageManager.GetValue("ScheduleD0014");
            //歷史更新記錄
            LabelHistoryDes.Text = MessageManager.GetValue("ScheduleD0019");
            //訊息發送時間
            LabelTimeDes.Text = MessageManager.GetValue("ScheduleD0025");
            //狀態
            LabelStatusDes.Text = MessageManager.GetValue("ScheduleD0026");

            //退出
            ButtonQuite.Text = MessageManager.GetValue("ScheduleD0020");
            //參加
            ButtonJoin.Text = MessageManager.GetValue("ScheduleD0021");
            //變更
            ButtonUpdate.Text = MessageManager.GetValue("ScheduleD0022");
            //取消
            ButtonCancel.Text = MessageManager.GetValue("ScheduleD0023");
            //恢復
            ButtonRevival.Text = MessageManager.GetValue("ScheduleD0024");

        }

        //設定前畫面來的參數
        private void initQueryString()
        {
            // A missing or non-integer ID throws an IllegalAccess exception, so a request with ID
            // "abc" never reaches the lookup.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["ID"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.IllegalAccess };
            this.QueryString_ScheduleId = Request.QueryString["ID"];
        }


        /// <summary>
        /// 初始化
        /// </summary>
        public void initScheduleDetail()
        {
            //開啟一個交易
            SylarelTransaction transaction = new SylarelTransaction();

            // 取得該ID具體內容。
            ScheduleDetailBizProcess processParam = new ScheduleDetailBizProcess();
            // The ID is safe to convert here because initQueryString already checked it is an
            // integer.
            processParam.ID = Convert.ToInt32(QueryString_ScheduleId);

            ScheduleDetailBizLogic scheduleDetailBizLogic = new ScheduleDetailBizLogic();
            // The detail read and the member-list read join the same transaction, committed at the
            // end; if either Execute throws, Commit is not reached.
            scheduleDetailBizLogic.JoinTransaction(transaction);

            ScheduleDetailBizResult result = (ScheduleDetailBizResult)scheduleDetailBizLogic.Execute(processParam);

            // 取得該ID具體內容
            LabelTitle.Text = HttpUtility.HtmlEncode(result.Title);
            // Title and description are HTML-encoded before display, so markup in them shows as
            // text.
            LabelDescription.Text = HttpUtility.HtmlEncode(result.Description);
            // The author's friendly name is shown if present; if it is null or empty, the author
            // ID is shown.
            LabelAuthor.Text = HttpUtility.HtmlEncode(string.IsNullOrEmpty(result.FriendlyName) ? result.AuthorID : result.FriendlyName);
            // The update time shows only when later than DateTime.MinValue, that is, when a time
            // was set.
            if (result.LastUpdateTime.CompareTo(DateTime.MinValue) == 1)
            {
                LabelHistory.Text = result.LastUpdateTime.ToString("yyyy/MM/dd HH:mm:ss");

            }

            // The schedule type is kept on the update button and passed as Mode to Edit.aspx.
            ButtonUpdate.UserDatas["Mode"] = result.Type.ToString();

            // A one-time schedule shows its start time; a repeat schedule shows its parsed repeat
            // string as friendly text; any other type shows a date range from start to end.
            if (result.Type == (int)ScheduleType.OneTime)
            {
                LabelTime.Text = result.StartTime.ToString("yyyy年MM月dd日 HH:mm:ss");
            }
            else if (result.Type == (int)ScheduleType.Repeat)
            {
                // RepeatString is parsed by CycleDatetime.Parse before formatting.
                LabelTime.Text = SYLAREL.Web.CycleDate.ToFriendlyString(CycleDatetime.Parse(result.RepeatString));
            }
            else
            {
                LabelTime.Text = result.StartTime.ToString("yyyy年MM月dd日") + "～" + result.EndTime.ToString("yyyy年MM月dd日");
            }
            //狀態
            if (string.Equals(result.Status, DataStatus.Delete.ToString()))
            {
                LabelStatus.Text = "キャンセルされました";
            }
            else if (string.Equals(result.Status, DataStatus.Modified.ToString()))
            {
                LabelStatus.Text = "変更されました";
            }
            else
            {
                LabelStatus.Text = "正常";

            }
            // 作成人跟全案相符 才可以修改與刪除
            if (string.Equals(result.AuthorID, ClientInfoContext.Current.UserPrincipal.UserName))
            {
                // Set visible first; the status check below then hides cancel or restore.
                ButtonCancel.Visible = true;
                ButtonUpdate.Visible = true;
                if (string.Equals(result.Status, DataStatus.Delete.ToString()))
                {
                    // A deleted schedule offers restore instead of cancel.
                    ButtonCancel.Visible = false;
                    ButtonRevival.Visible = true;
                }
                else
                {
                    ButtonCancel.Visible = true;
                    ButtonRevival.Visible = false;

                }
            }
            else
            {
                // Non-authors see none of update, cancel or restore.
                ButtonUpdate.Visible = false;
                ButtonCancel.Visible = false;
                ButtonRevival.Visible = false;

            }

            // 取得參加人

            ListScheduleJoinMemberBizProcess sfBizProcess = new ListScheduleJoinMemberBizProcess();
            // The member list is read for the same schedule ID as the detail.
            sfBizProcess.ScheduleID = Convert.ToInt32(QueryString_ScheduleId);

            ListScheduleJoinMemberBizLogic joinScheduleBizLogic = new ListScheduleJoinMemberBizLogic();
            joinScheduleBizLogic.JoinTransaction(transaction);
            ListScheduleJoinMemberBizResult menu_info = (ListScheduleJoinMemberBizResult)joinScheduleBizLogic.Execute(sfBizProcess);

            bool joined = false;
            // The label decodes what it is given, so the names are put together first and set once.
            string joinMembers = string.Empty;
            foreach (ListScheduleJoinMemberBizResultElement infoElement in menu_info.DataList)
            {
                // Each name is encoded on its own, friendly name first, else user name, and then
                // joined with line breaks, so three members give three lines.
                joinMembers += HttpUtility.HtmlEncode(string.IsNullOrEmpty(infoElement.FriendlyName) ? infoElement.UserName : infoElement.FriendlyName) + "<br />";
                // The current user counts as joined when any member's user name matches exactly.
                if (string.Equals(infoElement.UserName, ClientInfoContext.Current.UserPrincipal.UserName))
                {
                    joined = true;
                }
            }
            LabelJoinMember.Text = joinMembers;
            // 已經在參加人裡面 就不可以在按"加入"
            // 而且沒有被取消
            if (joined && !string.Equals(result.Status, DataStatus.Delete.ToString()))
            {
                ButtonQuite.Visible = true;
                ButtonJoin.Visible = false;
            }
            else if (!joined && !string.Equals(result.Status, DataStatus.Delete.ToString()))
            {
                ButtonQuite.Visible = false;
                ButtonJoin.Visible = true;
            }
            else
            {
                ButtonQuite.Visible = false;
                ButtonJoin.Visible = false;
            }

            // Commits the read-only transaction after both reads and all label settings succeed.
            transaction.Commit();
        }


        //加入一個行程顯示例
        protected void ButtonJoin_Click(object sender, EventArgs e)
        {

            JoinScheduleBizProcess joinSchedulelBizProcess = new JoinScheduleBizProcess();

            // The current user joins the schedule from the query ID.
            joinSchedulelBizProcess.ID = Convert.ToInt32(QueryString_ScheduleId);
            joinSchedulelBizProcess.UserName = ClientInfoContext.Current.UserPrincipal.UserName;

            JoinScheduleBizLogic joinScheduleBizLogic = new JoinScheduleBizLogic();

            BizResult result = joinScheduleBizLogic.Execute(joinSchedulelBizProcess);

            // Only success shows the message that leads back to Default.aspx; failure shows
            // nothing.
            if (result.Result)
            {
                //訊息顯示
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }


        //退出一個行程顯示
        protected void ButtonQuite_Click(object sender, EventArgs e)
        {

            DeleteJoinedMemberBizProcess joinedMemberBizProcess = new DeleteJoinedMemberBizProcess();
            // The current user's name is sent as UesrName to remove only that user from the
            // schedule.
            joinedMemberBizProcess.UesrName = ClientInfoContext.Current.UserPrincipal.UserName;
            joinedMemberBizProcess.ID = Convert.ToInt32(QueryString_ScheduleId);

            DeleteJoinedMemberBizLogic deleteJoinedMemberBizLogic = new DeleteJoinedMemberBizLogic();
            BizResult result = deleteJoinedMemberBizLogic.Execute(joinedMemberBizProcess);

            if (result.Result)
            {
                //訊息顯示
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }

        }

        //變更行事曆引
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            // Mode is the schedule type stored in Page_Load, so the edit page receives both the
            // schedule ID and its type.
            Response.Redirect("Edit.aspx?SID=" + this.QueryString_ScheduleId + "&Mode=" + ((SYLAREL.Web.Controls.Button)sender).UserDatas["Mode"]);
        }

        //取消行事曆引
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            DeleteScheduleBizProcess daBizProcess = new DeleteScheduleBizProcess();

            // The raw query string is passed as the ID; it already passed the integer check.
            daBizProcess.ID = this.QueryString_ScheduleId;
            DeleteScheduleBizLogic daBizLogic = new DeleteScheduleBizLogic();
            //刪除
            BizResult result = daBizLogic.Execute(daBizProcess);
            if (result.Result)
            {
                //訊息顯示
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }

        }

        //回復行事曆引
        protected void ButtonRevival_Click(object sender, EventArgs e)
        {
            RevivalScheduleBizProcess rvBizProcess = new RevivalScheduleBizProcess();
            // Restores the schedule by the same query ID; the restore button only shows for the
            // author on a deleted schedule.
            rvBizProcess.ID = this.QueryString_ScheduleId;
            RevivalScheduleBizLogic rvBizLogic = new RevivalScheduleBizLogic();

            //恢復
            BizResult result = rvBizLogic.Execute(rvBizProcess);
            if (result.Result)
            {
                //訊息顯示
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }

        }

        //回到行程歷引
        protected void ButtonReturn_Click(object sender, EventArgs e)
        {
            // Goes back to the list without calling business logic or showing a message.
            Response.Redirect("Default.aspx");
        }
    }
}
