/*
 * Time picker drawn as two drop-down lists, hour and minute, whose names and IDs end in the
 * control ID. The server writes the lists empty, followed by a script that passes them to
 * InitTimeSelect with DisplayInterval, DisplayTimeStart and DisplayTimeEnd, and then calls SetTime
 * when a time is known. On postback, GetaTimeString reads the chosen values back from the posted
 * form fields, and SelectedTime and GetValue parse them into a DateTime.
 */
namespace SYLAREL.Web.Controls
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    [DefaultProperty("Text"), ToolboxData("<{0}:TimeSelect runat=server></{0}:TimeSelect>")]
    public class TimeSelect : WebControl
    {
        /// <summary>
        /// Each field is the fallback for its property when view state holds no value; every setter
        /// writes both.
        /// </summary>
        private DateTime selectedTime_ = DateTime.MinValue;
        private int displayInterval_ = 5;
        private int displayTimeStart_ = 0;
        private int displayTimeEnd_ = 24;
        private const string EmbeddedJSResourceName = "SYLAREL.Web.Embedded.TimeSelect.js";
        private const string DisplayIntervalViewName = "{0}DisplayInterval";
        private const string DisplayTimeStartViewName = "{0}DisplayTimeStart";
        private const string DisplayTimeEndViewName = "{0}DisplayTimeEnd";
        private const string SelectedTimeViewName = "{0}SelectedTime";

        [Description("表示する時間の間隔（分単位）"), DefaultValue("5"), Browsable(true)]
        public int DisplayInterval
        {
            get
            {
                // View-state keys include the control ID, so several pickers on one page keep
                // their own settings.
                object value = this.ViewState[string.Format(DisplayIntervalViewName, this.ID)];
                if (value == null)
                {
                    return this.displayInterval_;
                }
                return Convert.ToInt32(value);
            }
            set
            {
                this.displayInterval_ = value;
                this.ViewState[string.Format(DisplayIntervalViewName, this.ID)] = this.displayInterval_;
            }
        }

        [Browsable(true), Description("表示する時間帯で開始時間（時間）"), DefaultValue("0")]
        public int DisplayTimeStart
        {
            get
            {
                object value = this.ViewState[string.Format(DisplayTimeStartViewName, this.ID)];
                if (value == null)
                {
                    return this.displayTimeStart_;
                }
                return Convert.ToInt32(value);
            }
            set
            {
                // Values outside 0 to 24 are ignored without error, leaving the previous value in
                // place.
                if ((value >= 0) && (value <= 24))
                {
                    this.displayTimeStart_ = value;
                    this.ViewState[string.Format(DisplayTimeStartViewName, this.ID)] = this.displayTimeStart_;
                }
            }
        }

        [DefaultValue("24"), Description("表示する時間帯で開始時間（時間）"), Browsable(true)]
        public int DisplayTimeEnd
        {
            get
            {
                object value = this.ViewState[string.Format(DisplayTimeEndViewName, this.ID)];
                if (value == null)
                {
                    return this.displayTimeEnd_;
                }
                return Convert.ToInt32(value);
            }
            set
            {
                // Same 0 to 24 check as DisplayTimeStart.
                if ((value >= 0) && (value <= 24))
                {
                    this.displayTimeEnd_ = value;
                    this.ViewState[string.Format(DisplayTimeEndViewName, this.ID)] = this.displayTimeEnd_;
                }
            }
        }

        public DateTime SelectedTime
        {
            get
            {
                object value = this.ViewState[string.Format(SelectedTimeViewName, this.ID)];
                if (value == null)
                {
                    // With nothing stored, the posted lists decide. When neither was posted the
                    // string is just ":" (length 1) and the current time is used; a post of 9 and
                    // 30 gives "9:30", which parses as that time today.
                    return ((this.GetaTimeString().Length < 3) ? DateTime.Now : DateTime.Parse(this.GetaTimeString()));
                }
                return Convert.ToDateTime(value);
            }
            set
            {
                this.selectedTime_ = value;
                this.ViewState[string.Format(SelectedTimeViewName, this.ID)] = this.selectedTime_;
            }
        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            StringBuilder builder = new StringBuilder();
            // showMinute runs on every hour change; both lists are written empty, and the script
            // block below passes them to InitTimeSelect.
            builder.Append("<select id=\"HourSelect" + this.ID + "\" name=\"HourSelect" + this.ID + "\" size=\"1\" onChange=\"showMinute()\" style=\"width:100\">");
            builder.Append("</select>：");
            builder.Append("<select id=\"MinuteSelect" + this.ID + "\" name=\"MinuteSelect" + this.ID + "\" size=\"1\" style=\"width:100\">");
            builder.Append("</select>");
            // The designer gets only the empty lists, without the script.
            if (this.DesignMode)
            {
                output.Write(builder.ToString());
            }
            else
            {
                builder.Append("<script language=\"JavaScript\" type=\"text/javascript\">");
                builder.Append("\r\n");
                builder.Append("InitTimeSelect('HourSelect");
                builder.Append(this.ID);
                builder.Append("', 'MinuteSelect");
                builder.Append(this.ID);
                builder.Append("','");
                // Numbers are written inside quotes, so an ID of T1 with the defaults emits
                // InitTimeSelect('HourSelectT1', 'MinuteSelectT1','5','0','24').
                builder.Append(this.DisplayInterval);
                builder.Append("','");
                builder.Append(this.DisplayTimeStart);
                builder.Append("','");
                builder.Append(this.DisplayTimeEnd);
                builder.Append("');");
                builder.Append("\r\n");
                // Exactly midnight counts as no time, so 00:00 is never preselected; 14:05 emits
                // SetTime('14','5'). On a first load SelectedTime falls back to DateTime.Now, so
                // the current time is preselected.
                if (this.SelectedTime.TimeOfDay > DateTime.MinValue.TimeOfDay)
                {
                    builder.Append("SetTime('");
                    builder.Append(this.SelectedTime.Hour.ToString());
                    builder.Append("','");
                    builder.Append(this.SelectedTime.Minute.ToString());
                    builder.Append("');");
                }
                builder.Append("\r\n");
                builder.Append("</script>");
                output.Write(builder.ToString());
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Registered by control type and resource name, so the script is included once however
            // many pickers the page holds.
            this.Page.ClientScript.RegisterClientScriptResource(this.GetType(), EmbeddedJSResourceName);
        }

        public string GetaTimeString()
        {
            // Reads the raw posted values under the list names written in RenderContents; a
            // missing field adds an empty string to the result.
            return (this.Context.Request.Form["HourSelect" + this.ID] + ":" + this.Context.Request.Form["MinuteSelect" + this.ID]);
        }

        public DateTime GetValue()
        {
            string aTimeString = this.GetaTimeString();
            // A length under 3 catches ":" and one-sided posts such as "1:", which return the
            // current time instead of being parsed.
            if (string.IsNullOrEmpty(aTimeString) || (aTimeString.Length < 3))
            {
                return DateTime.Now;
            }
            return DateTime.Parse(aTimeString);
        }
    }
}
