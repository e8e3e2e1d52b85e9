/*
 * Serves the internal page that creates a schedule entry or, when an SID is given, edits an
 * existing one. Page_Init sets control texts and fills the group dropdown. Page_Load then checks
 * the query string, rebuilds the participant listbox from the query or the posted form, and
 * applies the layout for the mode: 0 is normal, 1 is repeat and 2 is continuous. On an edit's
 * first load, initSchedule copies the stored schedule into the controls and keeps its author in
 * view state. ButtonRegist_Click builds start and end times from the controls and either inserts
 * the schedule with its participants or updates it, all in one transaction.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using PriteRex;
using PriteRex.Pages;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using PriteRex.Logic.Schedule;
using SYLAREL.Web;
using SYLAREL.Web.Controls;
using PriteRex.Logic.GroupInfo;
using PriteRex.Logic.ScheduleJoinMember;
using SYLAREL.DataAccess;

namespace WebApplication.Internal.Schedule
{
    public partial class Edit : InternalPage
    {
        /// <summary>
        /// Target page after a successful save; ButtonCancel_Click redirects to the same page by a
        /// literal.
        /// </summary>
        private const string TransitionDefinition_OperationResult = "./Default.aspx";
        /// <summary>
        /// Format for the view state key of the schedule author; the page ID fills the placeholder,
        /// so a page with ID "X" uses the key "XOwnerUser".
        /// </summary>
        private const string OwnerUserViewName = "{0}OwnerUser";

        /// <summary>日程表に表示する際の日付のモード</summary>
        private int QueryString_Mode = 0;

        /// <summary>
        /// Raw query string values, reread by initQueryString on every request; any of them may
        /// hold null when the parameter is absent.
        /// </summary>
        private string QueryString_GroupId = string.Empty;
        private string QueryString_ScheduleId = string.Empty;
        private string QueryString_UserName = string.Empty;
        private string QueryString_Year = string.Empty;
        private string QueryString_Month = string.Empty;
        private string QueryString_Day = string.Empty;

        /// <summary>
        /// Backing value used only until the view state entry exists.
        /// </summary>
        private string ownerUserName_ = string.Empty;

        /// <summary>
        /// Author of the schedule being edited, set by initSchedule on the first load and kept in
        /// view state so that ButtonRegist_Click can compare it with the current user on a later
        /// postback.
        /// </summary>
        public string OwnerUserName
        {
            get
            {
                var result = this.ViewState[string.Format(OwnerUserViewName, ID)];

                // Before anything is stored, the view state entry is null and the field's value is
                // returned instead.
                return result == null ? ownerUserName_ : result.ToString();
            }
            set
            {
                ownerUserName_ = value;

                // Writing to view state as well as the field lets the value survive postbacks,
                // because the field is reset on each request.
                this.ViewState[string.Format(OwnerUserViewName, ID)] = ownerUserName_;
            }
        }

        /// <summary>
        /// Runs before Page_Load on every request, so the dropdown items exist again before posted
        /// data is applied and before DropDownListGroup_SelectedIndexChanged can fire.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {

            //インターフェースの初期化
            initInterface();

            //初期化操作を行う
            initGroupList();
        }

        /// <summary>
        /// ページ読み込み時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //QueryStringの初期化
            initQueryString();

            //初回ロードの場合
            if (!IsPostBack)
            {
                //ユーザ名がnullでない場合
                if (!string.IsNullOrEmpty(QueryString_UserName))
                    //リストボックスにユーザの名前を追加する
                    ListboxJoinMember.AddItem(QueryString_UserName, QueryString_UserName, false);
                //自分を含める
                if (!string.Equals(QueryString_UserName, ClientInfoContext.Current.UserPrincipal.UserName))
                    ListboxJoinMember.AddItem(ClientInfoContext.Current.UserPrincipal.UserName, ClientInfoContext.Current.UserPrincipal.UserName, false);


            }
            else
            {
                //FormからListboxの中身を取得
                if (!string.IsNullOrEmpty(Request.Form[ListboxJoinMember.ClientID.Replace("_", "$")]))
                {
                    // Posted keys use the control's unique name, so the ClientID has its
                    // underscores turned into dollar signs, for example "a_b_ListboxJoinMember"
                    // becomes "a$b$ListboxJoinMember". The posted selected options arrive as one
                    // comma-separated string, which is split back into items.
                    string[] cache = Request.Form[ListboxJoinMember.ClientID.Replace("_", "$")].Split(',');
                    foreach (string content in cache)
                    {
                        // Each posted name becomes an item again, because the listbox content does
                        // not survive the postback by itself here.
                        ListboxJoinMember.AddItem(content, content, false);
                    }
                }
            }
            //すべてをSelectedとする
            foreach (ListItem li in ListboxJoinMember.Items)
                li.Selected = true;

            //日付が指定された場合はそれを開始日時と終了日時に設定する
            // Only on the first request, so a postback such as a group change keeps the dates the
            // user chose.
            if (!IsPostBack && !string.IsNullOrEmpty(QueryString_Day) && !string.IsNullOrEmpty(QueryString_Month) && !string.IsNullOrEmpty(QueryString_Year))
            {
                // Values that pass the integer check can still form an impossible date, such as
                // Month 13; the DateTime constructor then throws.
                PopupCalendarStartDate.SelectedDate = new DateTime(Convert.ToInt32(QueryString_Year), Convert.ToInt32(QueryString_Month), Convert.ToInt32(QueryString_Day));

                //繰り返し、連続の場合
                if ((QueryString_Mode == 2) || (QueryString_Mode == 1))
                    PopupCalendarEndDate.SelectedDate = new DateTime(Convert.ToInt32(QueryString_Year), Convert.ToInt32(QueryString_Month), Convert.ToInt32(QueryString_Day));
            }

            //変更の場合はデータを取得する
            if (!string.IsNullOrEmpty(QueryString_ScheduleId))
            {
                // Loading stored data only on the first request keeps a postback from overwriting
                // what the user has typed.
                if (!Page.IsPostBack)
                    initSchedule();

                // In edit mode the button gets its edit caption and Panel1 is hidden. This is also
                // why ButtonRegist_Click asks for posted members only when there is no SID.
                ButtonRegist.Text = MessageManager.GetValue("ScheduleD0027");
                Panel1.Visible = false;
            }

            // Runs after initSchedule, which applied the stored type, so the layout follows the
            // query string Mode. For example, a stored type 1 schedule opened with Mode=0 shows
            // the normal layout. The save also writes QueryString_Mode as the type.
            ScheduleModeChange(QueryString_Mode);
        }

        /// <summary>
        /// Sets the starting visibility, which matches normal mode, and loads every caption through
        /// MessageManager; ScheduleModeChange later adjusts the visibility.
        /// </summary>
        private void initInterface()
        {

            TimeCycle1.Visible = false;

            PopupCalendarEndDate.Visible = false;

            PopupCalendarStartDate.Visible = true;
            TimeSelectEndTime.Visible = true;
            TimeSelectStartTime.Visible = true;

            //モード変更のリンクの値
            LinkButtonNormal.Text = MessageManager.GetValue("ScheduleD0009");
            LinkButtonRepeat.Text = MessageManager.GetValue("ScheduleD0002");
            LinkButtonContinuous.Text = MessageManager.GetValue("ScheduleD0003");

            LabelTitle.Text = MessageManager.GetValue("ScheduleD0010");
            LabelDescription.Text = MessageManager.GetValue("ScheduleD0011");
            LabelDate.Text = MessageManager.GetValue("ScheduleD0012");
            LabelTime.Text = MessageManager.GetValue("ScheduleD0013");
            LabelJoinMember.Text = MessageManager.GetValue("ScheduleD0014");
            LabelParticipant.Text = MessageManager.GetValue("ScheduleD0014");
            LabelGroup.Text = MessageManager.GetValue("ScheduleD0015");

            CheckBoxAfter.Text = MessageManager.GetValue("ScheduleD0018");

            ButtonRegist.Text = MessageManager.GetValue("ScheduleD0017");
            ButtonCancel.Text = MessageManager.GetValue("ScheduleD0030");

        }

        /// <summary>
        /// QueryStringの初期化を行う
        /// </summary>
        private void initQueryString()
        {
            //グループアドレスが取得できない場合
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["GroupID"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002", "")) { ErrorType = ErrorType.PageDoesNotExist };

            // The check above lets an empty or absent GroupID pass; such a value is stored as "0",
            // the same value as the all-groups entry in the dropdown.
            QueryString_GroupId = Request.QueryString["GroupID"];

            if (string.IsNullOrEmpty(QueryString_GroupId))
            {
                QueryString_GroupId = "0";
            }


            //変更操作等のスケジュールのIDが取得できない場合
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["SID"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002", "")) { ErrorType = ErrorType.PageDoesNotExist };

            // Stays null or empty for a new schedule; that emptiness is what every later branch
            // uses to tell creating from editing.
            QueryString_ScheduleId = Request.QueryString["SID"];


            //ユーザ名を取得する
            QueryString_UserName = Request.QueryString["UserName"];
            // An absent Mode converts to 0, which selects normal mode.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Mode"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002", "")) { ErrorType = ErrorType.PageDoesNotExist };

            QueryString_Mode = Convert.ToInt32(Request.QueryString["Mode"]);

            // A schedule aimed at a named user cannot also carry a group, so that combination is
            // rejected as a missing page.
            if (!string.IsNullOrEmpty(QueryString_UserName) && !string.Equals(QueryString_GroupId, "0"))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002", "")) { ErrorType = ErrorType.PageDoesNotExist };
            }

            //年が取得できない場合
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Year"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002", "")) { ErrorType = ErrorType.PageDoesNotExist };

            // Year, Month and Day are kept as strings; Page_Load converts them only when all three
            // are present.
            QueryString_Year = Request.QueryString["Year"];


            //月が取得できない場合
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Month"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002", "")) { ErrorType = ErrorType.PageDoesNotExist };

            QueryString_Month = Request.QueryString["Month"];


            //日が取得できない場合
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Day"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002", "")) { ErrorType = ErrorType.PageDoesNotExist };

            QueryString_Day = Request.QueryString["Day"];

        }

        /// <summary>
        /// 変更である場合はデータを検索して代入する
        /// </summary>
        private void initSchedule()
        {
            //データを検索する
            var p = new ScheduleDetailBizProcess();
            // The SID was checked as an integer in initQueryString, so this conversion is expected
            // to succeed.
            p.ID = Convert.ToInt32(QueryString_ScheduleId);

            var l = new ScheduleDetailBizLogic();

            var r = (ScheduleDetailBizResult)l.Execute(p);

            TextBoxDescription.Text = r.Description;
            TextBoxTitle.Text = r.Title;
            // The stored start and end are split into a date part for the calendars and a time
            // part for the time selectors.
            PopupCalendarStartDate.SelectedDate = r.StartTime.Date;
            PopupCalendarEndDate.SelectedDate = r.EndTime.Date;
            TimeSelectStartTime.SelectedTime = r.StartTime;
            TimeSelectEndTime.SelectedTime = r.EndTime;

            // Keeps the author so that ButtonRegist_Click can refuse updates from other users.
            OwnerUserName = r.AuthorID;

            //モードの変更
            ScheduleModeChange(r.Type);

            //繰り返しである場合
            if (r.Type == 1)
            {
                // Only repeat schedules carry a cycle, stored as a string and parsed back into the
                // cycle control.
                TimeCycle1.SelectedValue = CycleDatetime.Parse(r.RepeatString);
            }

            //登録しているユーザ一覧を取得する
            var p2 = new ListScheduleJoinMemberBizProcess();
            p2.ScheduleID = Convert.ToInt32(QueryString_ScheduleId);

            var l2 = new ListScheduleJoinMemberBizLogic();

            var r2 = (ListScheduleJoinMemberBizResult)l2.Execute(p2);

            foreach (ListScheduleJoinMemberBizResultElement rs in r2.DataList)
            {
                // Participant names are HTML-encoded before being joined with line breaks into
                // label markup, one name per line.
                LabelJoinMemberList.Text += HttpUtility.HtmlEncode(rs.FriendlyName) + "<br />";
            }
        }

        /// <summary>
        /// Builds the group dropdown with an entry for all groups whose value is "0", followed by
        /// each group listed in CaSettings.InternalPageUserGroup.
        /// </summary>
        private void initGroupList()
        {
            //データを取得する
            var l = new ListGroupInfoBizLogic();
            // The group list call takes no process object.
            var r = (ListGroupInfoBizResult)l.Execute(null);

            DropDownListGroup.ViewText = MessageManager.GetValue("ScheduleD0016");
            DropDownListGroup.AddItem(MessageManager.GetValue("ScheduleD0007"), "0");

            foreach (ListGroupInfoBizResultElement rs in r.DataList)
            {
                //ユーザー グループ の IDを使用ユーザー グループ から検索する。ない場合は表示しない
                if (!CaSettings.InternalPageUserGroup.Contains(rs.GroupID.ToString()))
                    continue;

                DropDownListGroup.AddItem(rs.GroupName, rs.GroupID.ToString());
            }
        }

        /// <summary>
        /// 登録ボタンが押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonRegist_Click(object sender, EventArgs e)
        {
            //メンバーリストが選択されていない場合
            if (string.IsNullOrEmpty(QueryString_ScheduleId) && string.IsNullOrEmpty(Request.Form[ListboxJoinMember.ClientID.Replace("_", "$")]))
            {
                // A new schedule needs at least one posted participant; edits skip this check
                // because they do not change participants.
                WebMessageBox.Show(MessageManager.GetValue("ScheduleD0028"));

                return;
            }

            //トランザクション
            var transaction = new SylarelTransaction();

            //新規作成の場合
            if (string.IsNullOrEmpty(QueryString_ScheduleId))
            {
                // Every business call below joins one transaction, committed only after all of
                // them have run. The early returns on validation errors happen before any call
                // executes.
                int lastInsertId = 0;

                // One timestamp is used both as the registration time and as the lookup key for
                // the new row's ID, so the two values must stay identical.
                DateTime utxNow = DateTime.Now;

                //スケジュールのインサートプロセス
                var p = new InsertScheduleBizProcess();
                //モードに応じて日付を切り替える
                if (QueryString_Mode == 2)
                {
                    // In continuous mode only dates are parsed, giving midnight on the start and
                    // end days.
                    p.StartTime = DateTime.Parse(PopupCalendarStartDate.GetDateString());
                    p.EndTime = DateTime.Parse(PopupCalendarEndDate.GetDateString());
                }
                else if (QueryString_Mode == 1)
                {
                    // In repeat mode the start date is joined with the start time and the end date
                    // with the end time.
                    p.StartTime = DateTime.Parse(PopupCalendarStartDate.GetDateString() + " " + TimeSelectStartTime.GetaTimeString());
                    p.EndTime = DateTime.Parse(PopupCalendarEndDate.GetDateString() + " " + TimeSelectEndTime.GetaTimeString());
                }
                else
                {
                    // In normal mode both times fall on the start date; for example, 10:00 to
                    // 09:00 gives a negative span and is rejected.
                    p.StartTime = DateTime.Parse(PopupCalendarStartDate.GetDateString() + " " + TimeSelectStartTime.GetaTimeString());
                    p.EndTime = DateTime.Parse(PopupCalendarStartDate.GetDateString() + " " + TimeSelectEndTime.GetaTimeString());
                }

                //開始 > 終了 エラー
                if ((p.EndTime - p.StartTime).Ticks < 0)
                {
                    // Only a strictly negative span is an error, so a start equal to the end is
                    // accepted.
                    WebMessageBox.Show(MessageManager.GetValue("ScheduleE0002"));
                    return;
                }

                p.Title = TextBoxTitle.Text;
                p.Description = TextBoxDescription.Text;
                p.RegistedTime = utxNow;
                p.AuthorID = ClientInfoContext.Current.UserPrincipal.UserName;
                //グループの設定
                p.GroupId = Convert.ToInt32(QueryString_GroupId);
                // The query string mode is saved as the schedule type; initSchedule and
                // ScheduleModeChange read the same numbering.
                p.Type = QueryString_Mode;
                //繰り返しの場合
                if (QueryString_Mode == 1)
                {
                    // A repeat rule is stored only for mode 1.
                    p.RepeatString = TimeCycle1.SelectedValue.ToString();
                }
                var l = new InsertScheduleBizLogic();

                l.JoinTransaction(transaction);

                l.Execute(p);

                //登録したスケジュールのIDを取得
                var p2 = new GetCurrentRegistedBizProcess();
                p2.UserName = ClientInfoContext.Current.UserPrincipal.UserName;
                p2.RegistedTime = utxNow;

                var l2 = new GetCurrentRegistedBizLogic();
                l2.JoinTransaction(transaction);

                // Finds the just-inserted schedule by author and registration time inside the same
                // transaction, so the uncommitted row can be seen.
                var r2 = l2.Execute(p2);

                //登録したIDを代入する
                lastInsertId = Convert.ToInt32(r2.ResultData);

                // The posted member names are read again here; the first load added the current
                // user to the list, so the author normally appears among them.
                string[] content = Request.Form[ListboxJoinMember.ClientID.Replace("_", "$")].Split(',');

                foreach (string rs in content)
                {
                    //ユーザの参加情報を登録する
                    var p3 = new JoinScheduleBizProcess();
                    p3.UserName = rs;
                    p3.ID = lastInsertId;

                    // Each participant is linked to the new schedule ID through its own call in
                    // the shared transaction.
                    var l3 = new JoinScheduleBizLogic();
                    l3.JoinTransaction(transaction);

                    l3.Execute(p3);
                }
            }
            else
            {
                // Only the stored author may update; other users see an error and nothing runs.
                if (!string.Equals(OwnerUserName, ClientInfoContext.Current.UserPrincipal.UserName))
                {
                    WebMessageBox.Show(MessageManager.GetValue("ScheduleE0001"));
                    return;
                }

                var p = new UpdateScheduleBizProcess();
                p.Description = TextBoxDescription.Text;
                p.Title = TextBoxTitle.Text;
                if (QueryString_Mode == 2)
                {
                    p.StartTime = DateTime.Parse(PopupCalendarStartDate.GetDateString());
                    p.EndTime = DateTime.Parse(PopupCalendarEndDate.GetDateString());
                }
                else if (QueryString_Mode == 1)
                {
                    p.StartTime = DateTime.Parse(PopupCalendarStartDate.GetDateString() + " " + TimeSelectStartTime.GetaTimeString());
                    p.EndTime = DateTime.Parse(PopupCalendarEndDate.GetDateString() + " " + TimeSelectEndTime.GetaTimeString());
                }
                else
                {
                    p.StartTime = DateTime.Parse(PopupCalendarStartDate.GetDateString() + " " + TimeSelectStartTime.GetaTimeString());
                    p.EndTime = DateTime.Parse(PopupCalendarStartDate.GetDateString() + " " + TimeSelectEndTime.GetaTimeString());
                }

                //開始 > 終了 エラー
                if ((p.EndTime - p.StartTime).Ticks < 0)
                {
                    WebMessageBox.Show("「終了」は「開始」より遅く指定されています。");
                    return;
                }
                // The schedule ID is passed as the raw query string text. Participants are not
                // changed by an update.
                p.ID = QueryString_ScheduleId;
                p.Type = QueryString_Mode;
                //繰り返しの場合
                if (QueryString_Mode == 1)
                {
                    p.RepeatString = TimeCycle1.SelectedValue.ToString();
                }

                var l = new UpdateScheduleBizLogic();
                l.JoinTransaction(transaction);

                l.Execute(p);
            }
            // Reached only if no step threw, so the schedule and all its participant links are
            // committed together.
            transaction.Commit();

            //完了
            WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
        }

        /// <summary>
        /// コンボボックスのグループ表示を変更した場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DropDownListGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the list first so that items from the previously chosen group do not remain.
            ListboxGroupMember.Items.Clear();

            int groupID = Convert.ToInt32(DropDownListGroup.SelectedValue);
            // A positive ID lists that one group's users, 0 lists the users of every configured
            // group, and a negative ID leaves the list empty.
            if (groupID > 0)
            {
                //Groupに応じたメンバーリストのすべてのユーザーを取得する
                var p = new ListGroupUsersBizProcess();
                p.GroupList = new List<string>() { groupID.ToString()};

                var l = new ListGroupUsersBizLogic();

                var r = (ListGroupUsersBizResult)l.Execute(p);

                foreach (ListGroupUsersBizResultElement rs in r.DataList)
                {
                    ListboxGroupMember.AddItem(rs.UserName, rs.UserName);
                }
            }
            else if (groupID == 0)
            {
                //Groupに応じたメンバーリストのすべてのユーザーを取得する
                var p = new ListGroupUsersBizProcess();
                p.GroupList = CaSettings.InternalPageUserGroup;

                var l = new ListGroupUsersBizLogic();

                var r = (ListGroupUsersBizResult)l.Execute(p);



                foreach (ListGroupUsersBizResultElement rs in r.DataList)
                {
                    ListboxGroupMember.AddItem(rs.UserName, rs.UserName);
                }
            }
        }

        /// <summary>
        /// 通常モードに変更される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void LinkButtonNormal_Click(object sender, EventArgs e)
        {
            // Reloads the page with only the Mode parameter replaced. The redirect makes a fresh
            // GET, so initQueryString reads the new mode and nothing typed so far is posted along.
            Response.Redirect(UrlUtility.SetQuerystring("Mode", "0"));
        }
        /// <summary>
        /// 繰り返しモードに変更される
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void LinkButtonRepeat_Click(object sender, EventArgs e)
        {
            Response.Redirect(UrlUtility.SetQuerystring("Mode", "1"));
        }

        /// <summary>
        /// 連続モードに変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void LinkButtonContinuous_Click(object sender, EventArgs e)
        {
            Response.Redirect(UrlUtility.SetQuerystring("Mode", "2"));
        }


        //スケジュールモードを変更する
        private void ScheduleModeChange(int typeID)
        {
            // 通常モード
            if (typeID == 0)
            {

                // Normal mode shows one date with start and end times.
                TimeCycle1.Visible = false;

                TimeSelectEndTime.Visible = true;
                TimeSelectStartTime.Visible = true;

                PopupCalendarEndDate.Visible = false;
                PopupCalendarStartDate.Visible = true;

                CheckBoxAfter.Visible = false;

                LabelRange1.Visible = false;
                LabelRange2.Visible = true;

                LabelTime.Visible = true;

                //色を変更
                LinkButtonNormal.BackColor = System.Drawing.Color.White;
                LinkButtonRepeat.BackColor = System.Drawing.Color.Gray;
                LinkButtonContinuous.BackColor = System.Drawing.Color.Gray;
            }

            //繰り返しモード
            if (typeID == 1)
            {
                // Repeat mode shows a date range, both times, the cycle control and the checkbox.
                TimeCycle1.Visible = true;

                TimeSelectEndTime.Visible = true;
                TimeSelectStartTime.Visible = true;

                PopupCalendarEndDate.Visible = true;
                PopupCalendarStartDate.Visible = true;

                CheckBoxAfter.Visible = true;

                LabelRange1.Visible = true;
                LabelRange2.Visible = true;

                LabelTime.Visible = true;

                //色を変更
                LinkButtonNormal.BackColor = System.Drawing.Color.Gray;
                LinkButtonRepeat.BackColor = System.Drawing.Color.White;
                LinkButtonContinuous.BackColor = System.Drawing.Color.Gray;
            }


            //連続モード
            if (typeID == 2)
            {
                // Continuous mode shows a date range only, with no times.
                TimeCycle1.Visible = false;

                TimeSelectEndTime.Visible = false;
                TimeSelectStartTime.Visible = false;

                PopupCalendarEndDate.Visible = true;
                PopupCalendarStartDate.Visible = true;

                CheckBoxAfter.Visible = false;

                LabelRange1.Visible = true;
                LabelRange2.Visible = false;

                LabelTime.Visible = false;

                //色を変更
                LinkButtonNormal.BackColor = System.Drawing.Color.Gray;
                LinkButtonRepeat.BackColor = System.Drawing.Color.Gray;
                LinkButtonContinuous.BackColor = System.Drawing.Color.White;
            }

        }

        /// <summary>
        /// キャンセルボタンが押された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Leaves without saving; the page's changes are discarded.
            Response.Redirect("Default.aspx");
        }


    }
}
