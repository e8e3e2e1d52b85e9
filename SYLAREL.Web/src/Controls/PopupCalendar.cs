/*
 * Renders a read-only text box that starts a client-side calendar when clicked, plus the
 * absolutely positioned div the calendar draws into and a script block of user-defined holidays.
 * Popup direction, the holiday flag and the date format live in view state under ID-prefixed keys,
 * while user holidays sit in a list that lasts only for the current request. OnPreRender adds the
 * embedded stylesheet link to the page header and registers the embedded script, then
 * RenderContents writes markup that calls InitCalendar and HolidaySet on the client. The chosen
 * date returns as the posted text box value, which SelectedDate parses and GetDateString returns
 * as raw text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using SYLAREL.UI;
using SYLAREL.Core;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// PopupCalendarクラス。
    /// </summary>
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:PopupCalendar width=\"100px\" runat=server></{0}:PopupCalendar>")]
    public class PopupCalendar : WebControl
    {
        #region Embedded Resource Names

        /// <summary>
        /// Both names are resolved against the assembly of GetType() and must name embedded
        /// resources that the assembly exposes as web resources.
        /// </summary>
        private const string EmbeddedJSResourceName = "SYLAREL.Web.Embedded.PopupCalendar.js";

        private const string EmbeddedCSSResourceName = "SYLAREL.Web.Embedded.calendar.css";

        #endregion

        #region View State Property Names

        /// <summary>
        /// For ID "Cal1" this yields "Cal1PopupDirection"; the other keys follow the same pattern.
        /// </summary>
        private const string PopupDirectionViewName = "{0}PopupDirection";

        private const string EnableJapaneseHolidayViewName = "{0}EnableJapaneseHoliday";

        private const string DateFormatViewName = "{0}DateFormat";

        private const string SelectedDateViewName = "{0}SelectedDate";

        #endregion

        #region Public Enum Member

        /// <summary>
        /// カレンダーの打ち出しほうこう。
        /// </summary>
        public enum PopupDirect
        {
            /// <summary>
            /// Values are explicit; RenderContents gives Down, Up and Left their own margins, and
            /// every other value, Right included, gets no margin.
            /// </summary>
            Left = 0,
            Right = 1,
            Up = 2,
            Down = 3,
        }

        #endregion

        #region Private Member Variables

        // 選択した日時
        private DateTime selectedDate_ = DateTime.MinValue.Date;

        //　表示形式
        private string dateFormat_ = "{0}年{1}月{2}日";

        // ユーザー定義の休日情報のリスト
        private List<string> userDefineHolidayList_ = null;

        // 打ち出しほうこう
        private PopupDirect popupDirection_ = PopupDirect.Down;

        // 国民の休日いいかどうか
        private bool enableJapaneseHoliday_ = true;

        #endregion

        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public PopupCalendar()
        {
            // Created here so that HolidaySet works before any page event has run.
            userDefineHolidayList_ = new List<string>();
        }

        #region Public Member Variables

        /// <summary>
        /// テキストボックスのクライアントID
        /// </summary>
        public string TextBoxClientID
        {
            // Matches the id and name that RenderContents gives the input, so client script can
            // find the box by it.
            get { return "PopupCalendarInput" + this.ID; }
        }

        /// <summary>
        /// カレンダーの打ち出しほうこう。
        /// </summary>
        [Browsable(true)]
        public PopupDirect PopupDirection
        {
            get
            {
                var resources = ViewState[String.Format(PopupDirectionViewName, this.ID)];
                // The setter stores the enum boxed, and this cast unboxes it.
                return (resources == null) ? popupDirection_ : (PopupDirect)resources;
            }
            set
            {
                popupDirection_ = value;
                ViewState[String.Format(PopupDirectionViewName, this.ID)] = popupDirection_;
            }
        }

        /// <summary>
        /// カレンダーに国民の休日含むかどうか。
        /// </summary>
        [Browsable(true)]
        public bool EnableJapaneseHoliday
        {
            get
            {
                var resources = ViewState[String.Format(EnableJapaneseHolidayViewName, this.ID)];
                return (resources == null) ? enableJapaneseHoliday_ : Convert.ToBoolean(resources);
            }
            set
            {
                enableJapaneseHoliday_ = value;
                ViewState[String.Format(EnableJapaneseHolidayViewName, this.ID)] = enableJapaneseHoliday_;
            }
        }

        /// <summary>
        /// 日時の表示形式（ListでDateFormat指定したIndexになる）。
        /// </summary>
        [Browsable(true)]
        [Description("設定例：{0}年{1}月{2}日")]
        public string DateFormat
        {
            get
            {
                var resources = ViewState[String.Format(DateFormatViewName, this.ID)];
                return (resources == null) ? dateFormat_ : Convert.ToString(resources);
            }
            set
            {
                // Null or empty input is ignored and the previous format stays; the format is
                // inserted verbatim into the InitCalendar call.
                if (!String.IsNullOrEmpty(value))
                {
                    dateFormat_ = value;
                    ViewState[String.Format(DateFormatViewName, this.ID)] = dateFormat_;
                }
            }
        }

        /// <summary>
        /// 日時。
        /// </summary>
        public DateTime SelectedDate
        {
            get
            {
                // Reads the posted text, not a stored value. Before any postback, or when the box
                // was left blank, it returns today's date; otherwise DateTime.Parse uses the
                // server's current culture and throws FormatException on text it cannot read.
                return String.IsNullOrEmpty(Context.Request.Form["PopupCalendarInput" + ID]) ?
                       DateTime.Now.Date :
                       DateTime.Parse(Context.Request.Form["PopupCalendarInput" + ID]);
            }
            set
            {
                // Nothing is stored on the server; a startup script fills the box once the page
                // loads in the browser, so the getter sees the value only after the form posts
                // back.
                StringBuilder scriptBuilder = new StringBuilder();
                scriptBuilder.Append("<script language='JavaScript'>");

                scriptBuilder.Append("var popupCalendarInputControl = document.getElementById('PopupCalendarInput");
                scriptBuilder.Append(ID);
                scriptBuilder.Append("');");

                scriptBuilder.Append("if ( popupCalendarInputControl != null ){");

                scriptBuilder.Append(" popupCalendarInputControl.value = '");
                // Always uses a four-digit year and two-digit month and day with 年/月/日 suffixes,
                // whatever DateFormat holds.
                scriptBuilder.Append(value.ToString("yyyy年MM月dd日"));
                scriptBuilder.Append("';}</script>");

                // The key is "PopupCalendar" plus ID, and the script manager keeps the first
                // script registered for a type and key, so a second set in the same request has no
                // effect.
                Page.ClientScript.RegisterStartupScript(GetType(), "PopupCalendar" + ID, scriptBuilder.ToString(),false);
            }
        }

        /// <summary>
        /// OffDay（お休日）を指定する。
        /// </summary>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="week"></param>
        /// <param name="weekDay"></param>
        /// <param name="name"></param>
        public void HolidaySet( int month, int day, int week, int weekDay, string name) {
            // Queues a client call for RenderContents to emit, for example HolidaySet(1, 1, 0, 0,
            // "x") queues "HolidaySet(1,1,0,0,'x');". The list is not in view state, so calls must
            // be repeated on every request before rendering.
            userDefineHolidayList_.Add("HolidaySet(" + month + "," + day + "," + week + "," + weekDay + ",'" + name + "');");
        }

        #endregion

        #region Protected Member Functions

        protected override void RenderContents(HtmlTextWriter output)
        {
            // The designer gets a bare input with no id, handler or value.
            if (DesignMode)
            {
                output.Write("<input type=\"text\" style=\"width:92%\" />");
            }
            else
            {
                var popupCalenderString = new StringBuilder();
                popupCalenderString.Append("<input type=\"text\" style=\"width:92%\" ");
                popupCalenderString.Append("id=\"PopupCalendarInput" + this.ID + "\" ");
                // With ID "Cal1" and the defaults, the handler reads
                // InitCalendar('calenAreaCal1','PopupCalendarInputCal1',true,'{0}年{1}月{2}日');
                // ToLower turns "True" into the JavaScript literal true.
                popupCalenderString.Append("name=\"PopupCalendarInput" + this.ID + "\" " +
                                     "onClick=\"InitCalendar('calenArea" + this.ID + "','PopupCalendarInput" + this.ID + "'," +
                                                            EnableJapaneseHoliday.ToString().ToLower() +
                                                            ",'" + DateFormat + "');\"");

                // SelectedDate returns the posted date, or today's date before any postback, so
                // the box is nearly always prefilled; only a parsed DateTime.MinValue is left out.
                if ( SelectedDate > DateTime.MinValue.Date ){
                    popupCalenderString.Append("value=\"" + SelectedDate.ToString("yyyy年MM月dd日") + "\"");
                }

                // Read-only, so the text changes only through the calendar script or the
                // SelectedDate startup script.
                popupCalenderString.Append( " readonly />");

                popupCalenderString.Append("<div id=\"calenArea" + this.ID);
                // Each margin shifts the popup div from its place after the input toward the
                // chosen side.
                if (PopupDirection == PopupDirect.Down)
                    popupCalenderString.Append("\" style=\"margin : 22px 0px 0px -102px;");
                else if (PopupDirection == PopupDirect.Up)
                    popupCalenderString.Append("\" style=\"margin : -181px 0px 0px -102px;");
                else if (PopupDirection == PopupDirect.Left)
                    popupCalenderString.Append("\" style=\"margin : 0px 0px 0px -415px;");
                else
                    popupCalenderString.Append("\" style=\"");
                popupCalenderString.Append("display:block; position:absolute;\"></div>");
                popupCalenderString.Append("<script language=\"JavaScript\" type=\"text/javascript\">");
                // Queued holiday calls are emitted in the order they were added; calls made after
                // rendering are lost.
                foreach (string userDefineHoliday in userDefineHolidayList_)
                {
                    popupCalenderString.Append(userDefineHoliday);
                }
                popupCalenderString.Append("</script>");

                output.Write(popupCalenderString.ToString());
            }
            
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // スタイルシートをヘッダーに登録する。
            var cssLink = new HtmlLink();
            // One link is added per instance on each request, so two calendars on a page add two
            // identical links; Page.Header must exist, which requires a head element marked
            // runat="server".
            cssLink.Href = Page.ClientScript.GetWebResourceUrl(GetType(), EmbeddedCSSResourceName);
            cssLink.Attributes.Add("rel", "stylesheet");
            cssLink.Attributes.Add("type", "text/css");
            Page.Header.Controls.Add(cssLink);

            // 外部JSファイルのリソースがページに登録されてなかった場合の処理
            Page.ClientScript.RegisterClientScriptResource(GetType(), EmbeddedJSResourceName);
        }

        #endregion

        #region Public Function

        /// <summary>
        /// The raw posted text, unparsed; null when the field was not posted.
        /// </summary>
        public string GetDateString()
        {
            return Context.Request.Form["PopupCalendarInput" + ID];
        }

        #endregion
    }
}
