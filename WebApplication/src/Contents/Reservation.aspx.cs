/*
 * Shows a booking form for the reservation item whose id comes from the "Rid" query string, and
 * saves a booking from it. Page_Init validates the id, sets the label texts and calls the display
 * business logic, which fills the dropdowns and stores the item's capacity, unit, holiday list and
 * maximum length in ViewState. The update click handler reads the unit back to choose one of four
 * checks and rejects the request if the slot is full or out of range. Otherwise it inserts the
 * booking, mails a summary and redirects to the result page. QueryString_ReservationItemID is
 * shared by every method, so initQueryString must run before any of them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.Web.Controls;
using SYLAREL.Core;
using SYLAREL.BusinessLogic;
using PriteRex;
using PriteRex.Pages;
using PriteRex.Plugin;
using PriteRex.Utility;
using System.Text;
using System.Text.RegularExpressions;

namespace WebApplication.Contents
{
    /// <summary>
    /// 予約ページ
    /// </summary>
    public partial class Reservation : PluginFunctionPage
    {
        // QueryString
        string QueryString_ReservationItemID = string.Empty;

        /// <summary>
        /// Keys for the ViewState entries that InitPage writes from the display result and that
        /// ButtonUpdate_Click and its checks read back.
        /// </summary>
        private const string SimultaneousNumber = "SimultaneousNumber";
        private const string ItemUnit = "ItemUnit";
        private const string HolidayList = "HolidayList";
        private const string DatetimeLength = "DatetimeLength";

        #region ページ初期化処理
        /// <summary>
        /// initQueryString must run before InitPage, because InitPage passes
        /// QueryString_ReservationItemID to the display logic; a bad Rid throws here before any
        /// control is filled.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            initQueryString();
            InitInterface();
            InitPage();
        }
        #endregion

        #region ページロード処理
        protected void Page_Load(object sender, EventArgs e)
        {
            // Repeats the Rid validation from Page_Init; the field ends up holding the same
            // query-string value.
            initQueryString();

            ContentConvertor cc = new ContentConvertor();

            // 現在のカルチャー
            string currentCulture = !string.IsNullOrEmpty(SupportCulture.GetCultureFromUrl()) ? SupportCulture.GetCultureFromUrl() : CaSettings.PageDefaultCulture;

            // The culture from the URL is used when present, else CaSettings.PageDefaultCulture;
            // each control built from that culture's side area is appended to the placeholder in
            // order.
            foreach (Control control in cc.DynamicSideMenu(CaContext.Current.SideArea[currentCulture]))
            {
                PlaceHolderSideMenu.Controls.Add(control);
            }

            // The verify-code box is usable only when the IsReservationUseVerifyImage setting is
            // on.
            VerifyCodeTextBox1.Enabled = CaSettings.IsReservationUseVerifyImage;
        }
        #endregion

        #region 画面初期化

        /// <summary>
        /// Fills the label and button texts from MessageManager; the same message ids are reused
        /// later as captions in the confirmation mail.
        /// </summary>
        private void InitInterface()
        {
            ButtonReservation.Text = MessageManager.GetValue("PageD0007");

            LabelBeginDatatime.Text = MessageManager.GetValue("PageD0005");

            LabelEndDatatime.Text = MessageManager.GetValue("PageD0006");

            LabelDate.Text = MessageManager.GetValue("PageD0004");

            LabelUserName.Text = MessageManager.GetValue("PageD0003");

            LabelUserMailDis.Text = MessageManager.GetValue("PageD0019");

            LabelUserPhoneDis.Text = MessageManager.GetValue("PageD0020");
        }

        #endregion

        /// <summary>
        /// QueryStringから予約アイテムIDを取得する
        /// </summary>
        private void initQueryString()
        {
            // Rid must pass ValidateInteger, otherwise a SylarelException of type Caution ends the
            // request instead of letting a non-numeric id reach the business calls or the regex in
            // AuthValidate.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Rid"]))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.Caution
                };
            }

            // Kept as the raw string; it is passed as the item id to every business call and
            // inserted into the AuthValidate pattern.
            QueryString_ReservationItemID = Request.QueryString["Rid"];
        }

        /// <summary>
        /// 初始化輸出
        /// </summary>
        private void InitPage()
        {

            // Runs the display logic for this item; its result supplies the name, details, the
            // dropdown lists and the limits that are cached in ViewState.
            PriteRex.Logic.ReservationItem.DisplayReservationBizProcess process = new PriteRex.Logic.ReservationItem.DisplayReservationBizProcess();

            process.ItemId = QueryString_ReservationItemID;

            PriteRex.Logic.ReservationItem.DisplayReservationBizLogic logic = new PriteRex.Logic.ReservationItem.DisplayReservationBizLogic();

            PriteRex.Logic.ReservationItem.DisplayReservationBizResult bizresult = (PriteRex.Logic.ReservationItem.DisplayReservationBizResult)logic.Execute(process);

            // These four values drive validation on postback: SimultaneousNumber is the capacity,
            // Unit picks the branch, HolidayList and DatetimeLength limit multi-day ranges.
            ViewState[SimultaneousNumber] = bizresult.SimultaneousNumber;

            ViewState[ItemUnit] = bizresult.Unit;

            ViewState[HolidayList] = bizresult.HolidayList;

            ViewState[DatetimeLength] = bizresult.DatetimeLength;

            LabelReservationItemName.Text = bizresult.ItemName;

            LabelItemDetail.Text = bizresult.ItemDetails;

            // Unit picks the form layout: -1 shows only the date list, -2 a begin and end
            // date-time pair, 0 a date with begin and end times, and 1 a date with a begin time.
            // Any other value binds nothing and leaves visibility as the markup sets it.
            if (bizresult.Unit == -1)
            {
                // Date-only mode binds DateList and hides both time lists, so only the date
                // selection is used when booking.
                DropDownListDate.DataSource = bizresult.DateList;

                DropDownListDate.DataTextField = "Date";

                DropDownListDate.DataValueField = "DateValue";

                DropDownListDate.DataBind();

                LabelDate.Visible = true;

                DropDownListDate.Visible = true;

                LabelBeginDatatime.Visible = false;

                DropDownListBeginTime.Visible = false;

                LabelEndDatatime.Visible = false;

                DropDownListEndTime.Visible = false;
            }
            else if (bizresult.Unit == -2)
            {
                // Range mode binds separate begin and end lists whose values must parse as full
                // date-times, because the click handler converts them directly.
                DropDownListBeginTime.DataSource = bizresult.BeginTimeList;

                DropDownListBeginTime.DataTextField = "Start";

                DropDownListBeginTime.DataValueField = "StartValue";

                DropDownListBeginTime.DataBind();

                DropDownListEndTime.DataSource = bizresult.EndTimeList;

                DropDownListEndTime.DataTextField = "End";

                DropDownListEndTime.DataValueField = "EndValue";

                DropDownListEndTime.DataBind();

                LabelDate.Visible = false;

                DropDownListDate.Visible = false;

                LabelBeginDatatime.Visible = true;

                DropDownListBeginTime.Visible = true;

                LabelEndDatatime.Visible = true;

                DropDownListEndTime.Visible = true;
            }
            else if (bizresult.Unit == 0)
            {
                // Date-and-time mode binds all three lists; the time values are later joined to
                // the chosen date with a space before parsing.
                DropDownListDate.DataSource = bizresult.DateList;

                DropDownListDate.DataTextField = "Date";

                DropDownListDate.DataValueField = "DateValue";

                DropDownListDate.DataBind();

                DropDownListBeginTime.DataSource = bizresult.BeginTimeList;

                DropDownListBeginTime.DataTextField = "Start";

                DropDownListBeginTime.DataValueField = "StartValue";

                DropDownListBeginTime.DataBind();

                // The end list is bound to BeginTimeList with the Start fields, so begin and end
                // offer the same choices and the click handler must enforce end after begin.
                DropDownListEndTime.DataSource = bizresult.BeginTimeList;

                DropDownListEndTime.DataTextField = "Start";

                DropDownListEndTime.DataValueField = "StartValue";

                DropDownListEndTime.DataBind();

                // Registers the date list with each time list, using the DateValue and Date field
                // names, then completes the registration and hooks the date list's change event to
                // both time lists.
                ReamMoveDropDownList list = new ReamMoveDropDownList();

                list.RegisterObjectPrepare(DropDownListDate, "DateValue", DropDownListBeginTime, "Date", false);

                list.RegisterObjectPrepare(DropDownListDate, "DateValue", DropDownListEndTime, "Date", false);

                list.RegisterObjectComplete();

                list.RegisterEvent(DropDownListDate, DropDownListBeginTime);

                list.RegisterEvent(DropDownListDate, DropDownListEndTime);

                LabelDate.Visible = true;

                DropDownListDate.Visible = true;

                LabelEndDatatime.Visible = true;

                DropDownListBeginTime.Visible = true;

                LabelBeginDatatime.Visible = true;

                DropDownListEndTime.Visible = true;

            }
            else if (bizresult.Unit == 1)
            {
                DropDownListDate.DataSource = bizresult.DateList;

                DropDownListDate.DataTextField = "Date";

                DropDownListDate.DataValueField = "DateValue";

                DropDownListDate.DataBind();

                DropDownListBeginTime.DataSource = bizresult.BeginTimeList;

                DropDownListBeginTime.DataTextField = "Start";

                DropDownListBeginTime.DataValueField = "StartValue";

                DropDownListBeginTime.DataBind();

                // Same registration as unit 0 but only for the begin list, since this mode has no
                // end time.
                ReamMoveDropDownList list = new ReamMoveDropDownList();

                list.RegisterObjectPrepare(DropDownListDate, "DateValue", DropDownListBeginTime, "Date", false);

                list.RegisterObjectComplete();

                list.RegisterEvent(DropDownListDate, DropDownListBeginTime);

                // Only the end controls are hidden here; the date and begin controls keep the
                // visibility set in the markup.
                LabelEndDatatime.Visible = false;

                DropDownListEndTime.Visible = false;
            }
        }

        /// <summary>
        /// 予約登録処理ボタンのClick
        /// <note>
        /// 検証における処理：
        /// パターン１日付単位の全日
        /// パターン２開始日の開始時間から終了日の終了時間まで
        /// パターン３日付単位の時刻単位
        /// パターン４全時刻単位
        /// </note>
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            // 予約登録
            PriteRex.Logic.ReservationData.InsertReservationBizProcess process = new PriteRex.Logic.ReservationData.InsertReservationBizProcess();

            // Item id and current server time are set before the unit branch, so they are sent
            // even when a branch returns early without inserting.
            process.ItemID = QueryString_ReservationItemID;

            process.ReservateDatetime = DateTime.Now;

            // パターン1：日付単位の時刻単位が選ばれたとき
            if (Convert.ToInt32(ViewState[ItemUnit]) == 1)
            {
                // The booking start is the selected date value, a space, then the selected time
                // value, and this one string is used both for the capacity check and for
                // ReservationBegin.
                string begin = DropDownListDate.SelectedValue + " " + DropDownListBeginTime.SelectedValue;

                PriteRex.Logic.ReservationData.CheckReservatedBizProcess checkProcess = new PriteRex.Logic.ReservationData.CheckReservatedBizProcess();

                checkProcess.ItemID = QueryString_ReservationItemID;

                checkProcess.ReservatedDateTime = begin;

                PriteRex.Logic.ReservationData.CheckReservatedBizLogic checkLogic = new PriteRex.Logic.ReservationData.CheckReservatedBizLogic();

                BizResult result = checkLogic.Execute(checkProcess);

                // The check logic returns a count of existing bookings at that start; the request
                // is refused when the count reaches capacity. With capacity 3, a count of 3
                // refuses and a count of 2 proceeds; a null result always proceeds.
                if (result.ResultData != null && Convert.ToInt32(result.ResultData) >= Convert.ToInt32(ViewState[SimultaneousNumber]))
                {
                    WebMessageBox.Show(MessageManager.GetValue("PageD0055"));

                    return;
                }

                process.ReservationBegin = Convert.ToDateTime(begin);

                // Single-slot bookings store DateTime.MaxValue as their end because no end is
                // chosen.
                process.ReservationEnd = DateTime.MaxValue;
            }
            // パターン2：日付単位が選ばれたとき
            else if (Convert.ToInt32(ViewState[ItemUnit]) == -1)
            {
                // Only the date value is used, so Convert.ToDateTime yields midnight of that day
                // as the stored start.
                string begin = DropDownListDate.SelectedValue;

                PriteRex.Logic.ReservationData.CheckReservatedBizProcess checkProcess = new PriteRex.Logic.ReservationData.CheckReservatedBizProcess();

                checkProcess.ItemID = QueryString_ReservationItemID;

                checkProcess.ReservatedDateTime = begin;

                PriteRex.Logic.ReservationData.CheckReservatedBizLogic checkLogic = new PriteRex.Logic.ReservationData.CheckReservatedBizLogic();

                BizResult result = checkLogic.Execute(checkProcess);

                if (result.ResultData != null && Convert.ToInt32(result.ResultData) >= Convert.ToInt32(ViewState[SimultaneousNumber]))
                {
                    WebMessageBox.Show(MessageManager.GetValue("PageD0055"));

                    return;
                }

                process.ReservationBegin = Convert.ToDateTime(begin);

                process.ReservationEnd = DateTime.MaxValue;
            }
            // パターン3：開始日の開始時間から終了日の終了時間まで
            else if (Convert.ToInt32(ViewState[ItemUnit]) == -2)
            {

                // Both values are parsed from the selected begin and end items of the range lists.
                DateTime beginDate = Convert.ToDateTime(DropDownListBeginTime.SelectedValue);

                DateTime endDate = Convert.ToDateTime(DropDownListEndTime.SelectedValue);

                // An end that ComparerDate ranks before the begin is refused with PageD0056.
                if (DatetimeUtil.ComparerDate(endDate, beginDate) == -1)
                {
                    WebMessageBox.Show(MessageManager.GetValue("PageD0056"));

                    return;
                }

                // Length counts whole days of the difference plus one. From 10:00 to 10:00 two
                // days later, Days is 2, giving 3, which is refused when DatetimeLength is 2.
                if (((endDate - beginDate).Days + 1) > Convert.ToInt32(ViewState[DatetimeLength]))
                {
                    WebMessageBox.Show(MessageManager.GetValue("PageD0060", ViewState[DatetimeLength].ToString()));

                    return;
                }

                // Existing bookings are loaded and counted against the requested range using date
                // intersection.
                List<RangeDateTime> reservatedRangeList = GetReservatedList(QueryString_ReservationItemID);

                if (IsReservatedRangeData(
                    reservatedRangeList,
                    new RangeDateTime(
                        DateTime.Parse(DropDownListBeginTime.SelectedValue),
                        DateTime.Parse(DropDownListEndTime.SelectedValue)),
                    Convert.ToInt32(ViewState[SimultaneousNumber])))
                {
                    WebMessageBox.Show(MessageManager.GetValue("PageD0055"));

                    return;
                }


                // Checks only the days strictly between begin and end: with Days equal to 3,
                // beginDate+1 and beginDate+2 are tested. The loop is skipped when the holiday
                // list string is empty.
                for (int i = 1; i < (endDate - beginDate).Days && !string.IsNullOrEmpty(ViewState[HolidayList].ToString()); i++)
                {
                    // The first holiday found stops the booking, and that day appears in the
                    // message as yyyy/MM/dd.
                    if (CycleDatetime.Compare(beginDate.AddDays(i), CycleDatetime.Parse(ViewState[HolidayList].ToString())))
                    {
                        WebMessageBox.Show(MessageManager.GetValue("PageD0059", beginDate.AddDays(i).ToString("yyyy/MM/dd")));

                        return;
                    }
                }


                process.ReservationBegin = beginDate;

                process.ReservationEnd = endDate;
            }
            // パターン4：全時刻単位
            else if (Convert.ToInt32(ViewState[ItemUnit]) == 0)
            {
                // The end time must be strictly later than the begin time; equal times, where
                // ComparerTime returns 0, are refused like an earlier end.
                if (DatetimeUtil.ComparerTime(DateTime.Parse(DropDownListEndTime.SelectedValue), DateTime.Parse(DropDownListBeginTime.SelectedValue)) == -1
                    || DatetimeUtil.ComparerTime(DateTime.Parse(DropDownListEndTime.SelectedValue), DateTime.Parse(DropDownListBeginTime.SelectedValue)) == 0)
                {
                    WebMessageBox.Show(MessageManager.GetValue("PageD0056"));

                    return;
                }

                List<RangeDateTime> reservatedRangeList = GetReservatedList(QueryString_ReservationItemID);

                // The requested range is built by joining the date to each time, and existing
                // bookings are counted with time intersection.
                if (IsReservatedTime(
                    reservatedRangeList,
                    new RangeDateTime(
                        DateTime.Parse(DropDownListDate.SelectedValue + " " + DropDownListBeginTime.SelectedValue),
                        DateTime.Parse(DropDownListDate.SelectedValue + " " + DropDownListEndTime.SelectedValue)),
                    Convert.ToInt32(ViewState[SimultaneousNumber])))
                {
                    WebMessageBox.Show(MessageManager.GetValue("PageD0055"));

                    return;
                }


                // Parses the same joined strings again to set the stored begin and end.
                process.ReservationBegin = Convert.ToDateTime(DropDownListDate.SelectedValue + " " + DropDownListBeginTime.SelectedValue);
                process.ReservationEnd = Convert.ToDateTime(DropDownListDate.SelectedValue + " " + DropDownListEndTime.SelectedValue);
            }

            // ご予約者　メール
            process.UserMail = TextBoxMailAddress.Text;

            // ご予約者　氏名
            process.UserName = TextBoxUserName.Text;

            // 連絡先
            process.UserPhone = TextBoxPhone.Text;


            // If the unit matched none of the four branches, the insert still runs, with begin and
            // end left as the process defaults.
            PriteRex.Logic.ReservationData.InsertReservationBizLogic logic = new PriteRex.Logic.ReservationData.InsertReservationBizLogic();

            BizResult bizResult = logic.Execute(process);

            // The mail and redirect happen only on success; a failed insert returns with no
            // message from this method.
            if (bizResult.Result)
            {
                StringBuilder sendMailText = new StringBuilder();

                sendMailText.Append(MessageManager.GetValue("PageD0012"));

                sendMailText.Append(@":");

                // The insert result's data is written after the PageD0012 caption as the first
                // line of the mail.
                sendMailText.Append(bizResult.ResultData.ToString());

                sendMailText.Append(Environment.NewLine);

                sendMailText.Append(MessageManager.GetValue("PageD0008"));

                sendMailText.Append(@":");

                sendMailText.Append(LabelReservationItemName.Text);

                sendMailText.Append(Environment.NewLine);

                sendMailText.Append(LabelItemDetail.Text);

                sendMailText.Append(Environment.NewLine);

                sendMailText.Append(MessageManager.GetValue("PageD0003"));

                sendMailText.Append(@":");
                sendMailText.Append(TextBoxUserName.Text);

                sendMailText.Append(Environment.NewLine);

                sendMailText.Append(MessageManager.GetValue("PageD0020"));

                sendMailText.Append(@":");
                sendMailText.Append(TextBoxPhone.Text);

                sendMailText.Append(Environment.NewLine);

                sendMailText.Append(MessageManager.GetValue("PageD0019"));

                sendMailText.Append(@":");
                sendMailText.Append(TextBoxMailAddress.Text);
                sendMailText.Append(Environment.NewLine);


                // All three list values are written whatever the unit, so a list hidden in this
                // mode contributes whatever value it holds.
                sendMailText.Append(MessageManager.GetValue("PageD0004"));

                sendMailText.Append(@":");
                sendMailText.Append(DropDownListDate.SelectedValue);
                sendMailText.Append(Environment.NewLine);


                sendMailText.Append(MessageManager.GetValue("PageD0005"));

                sendMailText.Append(@":");
                sendMailText.Append(DropDownListBeginTime.SelectedValue);
                sendMailText.Append(Environment.NewLine);


                sendMailText.Append(MessageManager.GetValue("PageD0006"));

                sendMailText.Append(@":");
                sendMailText.Append(DropDownListEndTime.SelectedValue);
                sendMailText.Append(Environment.NewLine);


                // メールを送信
                MailUtil util = new MailUtil();

                // The subject is the fixed booking prefix followed by the item name; MailUtil
                // decides the recipients.
                util.SendMail("【予約】" + LabelReservationItemName.Text, sendMailText.ToString());

                // Redirects to the shared result page with the success message id PageD0057.
                Response.Redirect("UserOperateResult.aspx?Result=true&MessageId=PageD0057");
            }
        }

        /// <summary>
        /// 指定期間と日付が重なる予約済みの件数が同時予約可能数に達しているかを判定する
        /// </summary>
        /// <param name="list">List of datetime</param>
        /// <param name="datetime">datetime</param>
        /// <param name="simultaneousNumber">simultaneousNumber</param>
        /// <returns>bool</returns>
        private bool IsReservatedRangeData(List<RangeDateTime> list, RangeDateTime datetime, int simultaneousNumber)
        {
            // Counts the existing ranges whose dates intersect the request, and reports full when
            // that count reaches capacity. With capacity 2, two overlapping bookings return true
            // and one returns false.
            int result = list.FindAll(delegate(RangeDateTime rd)
            {
                return rd.HasRangeDateIntersection(datetime);
            }).Count;

            // Because the count is never negative, a capacity of 0 or less makes every request
            // full.
            if (result < simultaneousNumber)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定期間と時刻が重なる予約済みの件数が同時予約可能数に達しているかを判定する
        /// </summary>
        /// <param name="list">予約済みのリスト</param>
        /// <param name="datetime">予約する期間</param>
        /// <param name="simultaneousNumber">同時予約可能数</param>
        /// <returns>True：予約不可</returns>
        private bool IsReservatedTime(List<RangeDateTime> list, RangeDateTime datetime, int simultaneousNumber)
        {
            // This is the same rule as IsReservatedRangeData, but it compares the date and time using
            // HasRangeTimeIntersection.
            int result = list.FindAll(delegate(RangeDateTime rd)
            {
                return rd.HasRangeTimeIntersection(datetime);
            }).Count;

            // A count at or above capacity, including any count when capacity is 0 or less,
            // reports the time slot as unavailable.
            if (result < simultaneousNumber)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// すでに予約済みのリストを取得する
        /// </summary>
        /// <param name="itemId">アイテムのID</param>
        /// <returns></returns>
        private List<RangeDateTime> GetReservatedList(string itemId)
        {
            // Converts each element of the list result into a RangeDateTime of its begin and end,
            // in the order the logic returns them.
            List<RangeDateTime> list = new List<RangeDateTime>();

            PriteRex.Logic.ReservationData.ListDataBizProcess process = new PriteRex.Logic.ReservationData.ListDataBizProcess();

            process.ItemId = itemId;

            // IsFromNow leaves out the bookings that have already ended.
            process.IsFromNow = true;

            PriteRex.Logic.ReservationData.ListDataBizLogic logic = new PriteRex.Logic.ReservationData.ListDataBizLogic();

            // The result is cast to ListDataBizResult to reach DataList; the logic's result type
            // must match for the loop to run.
            PriteRex.Logic.ReservationData.ListDataBizResult result = (PriteRex.Logic.ReservationData.ListDataBizResult)logic.Execute(process);

            foreach (PriteRex.Logic.ReservationData.ListDataBizResultElement element in result.DataList)
            {
                list.Add(new RangeDateTime(element.ReservationBegin, element.ReservationEnd));
            }

            return list;
        }

        #region 判断用户是否可以看该页

        /// <summary>
        /// Validate the login user authority of the login user
        /// </summary>
        public override bool AuthValidate(List<string> hostPagePluginList)
        {
            // Returns true only if some host page plugin entry is exactly "Reservation(" + this id
            // + ")", with optional whitespace around the id. For id 12, "Reservation( 12 )"
            // matches and "Reservation(123)" does not. An empty list returns false.
            foreach (string plugin in hostPagePluginList)
            {
                // The id is taken from the field set by initQueryString, and it is inserted into
                // the pattern as it stands.
                Regex re = new Regex(@"^(Reservation\()(\s*" + QueryString_ReservationItemID + @"\s*)(\))$");

                Match m = re.Match(plugin);

                if (m.Success)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
