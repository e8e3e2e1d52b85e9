/*
 * Renders four selects for month, day, week number and weekday, whose ids and names are a prefix
 * plus the control ID. After them it writes a script that calls InitTimeCycle and, when a value is
 * known, SetValue; both functions are expected from the script resource registered in OnPreRender.
 * The SelectedValue getter rebuilds a "month/day/week/weekday" string from the posted fields and
 * parses it with CycleDatetime.Parse, unless too few parts were chosen, in which case it returns
 * the CycleDatetime the setter stored in ViewState. The setter both stores the value and registers
 * a startup script that moves each select to the matching option.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using SYLAREL.Core;
using System.ComponentModel;

namespace SYLAREL.Web.Controls
{
    [DefaultProperty("Text"), ToolboxData("<{0}:TimeCycle runat=server></{0}:TimeCycle>")]
    public class TimeCycle : System.Web.UI.WebControls.WebControl
    {
        private const string EmbeddedJSResourceName = "SYLAREL.Web.Embedded.TimeCycle.js";
        /// <summary>
        /// Formatted with ID, so a control with ID "cycle" keeps its value under
        /// "cycleSelectedValue".
        /// </summary>
        private const string SelectedValueViewName = "{0}SelectedValue";

        
        public CycleDatetime SelectedValue
        {
            get
            {
                StringBuilder cycleString = new StringBuilder();
                // A missing field is written as "-1", the same value the "―" option posts, so
                // absent and explicitly unset parts count alike in the check below.
                cycleString.Append(this.Context.Request.Form["MonthSelect" + this.ID] == null ? "-1" : this.Context.Request.Form["MonthSelect" + this.ID]);
                cycleString.Append("/");
                cycleString.Append(this.Context.Request.Form["DaySelect" + this.ID] == null ? "-1" : this.Context.Request.Form["DaySelect" + this.ID]);
                cycleString.Append("/");
                cycleString.Append(this.Context.Request.Form["WeekSelect" + this.ID] == null ? "-1" : this.Context.Request.Form["WeekSelect" + this.ID]);
                cycleString.Append("/");
                cycleString.Append(this.Context.Request.Form["WeekDaySelect" + this.ID] == null ? "-1" : this.Context.Request.Form["WeekDaySelect" + this.ID]);
                //選択されていない項目数が３項目なら、初期化時の値を使用する
                if (StringUtility.CountSomeString(cycleString.ToString(), "-1") >= 3)
                {
                    // On a first request nothing is posted, giving "-1/-1/-1/-1", so the stored
                    // value is used. The result is null if the setter was never called or the
                    // stored object is not a CycleDatetime, which RenderContents checks for.
                    return this.ViewState[string.Format(SelectedValueViewName, ID)] as CycleDatetime;
                }
                else
                {
                    // Reached when at most two parts are "-1"; for example, month 5 and day 10
                    // with the rest unset give "5/10/-1/-1", which is parsed.
                    return CycleDatetime.Parse(cycleString.ToString());
                }
                
            }

            set
            {
                // ViewState has to serialize the CycleDatetime to carry it to the next request.
                this.ViewState[string.Format(SelectedValueViewName, ID)] = value;
                StringBuilder sb = new StringBuilder();
                sb.Append("<script language='JavaScript'>");
                // The month list starts with options "-2", "-1" and "0" at indexes 0, 1 and 2, so
                // index = Month + 2: month -1 selects 1 and month 5 selects 7. The other lists
                // start at "-1", so they use value + 1: day 10 selects 11.
                sb.Append("document.getElementById('MonthSelect" + this.ID + "').selectedIndex = " + (value.Month + 2) + "; ");
                sb.Append("document.getElementById('DaySelect" + this.ID + "').selectedIndex = " + (value.Day + 1) + ";");
                sb.Append("document.getElementById('WeekSelect" + this.ID + "').selectedIndex = " + (value.Week + 1) + ";");
                sb.Append("document.getElementById('WeekDaySelect" + this.ID + "').selectedIndex = " + (value.WeekDay + 1) + ";");
                sb.Append("</script>");
                // The key is the control ID, and a script already registered under the same type
                // and key is not added again, so only the first assignment in a request reaches
                // the page.
                Page.ClientScript.RegisterStartupScript(this.GetType(), ID, sb.ToString());

            }
        }
        protected override void RenderContents(HtmlTextWriter output)
        {
            // In the designer, only four empty selects are written, skipping the resource lookups
            // and form reads below.
            if (DesignMode == true)
            {
                output.Write("<select size=\"1\"></select><select size=\"1\"></select><select size=\"1\"></select><select size=\"1\"></select>");
                return;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<select id=\"MonthSelect" + this.ID + "\" name=\"MonthSelect" + this.ID + "\"" + " size=\"1\"" + " style=\"width:100\"" + ">");
            // The month list alone has this blank "-2" entry, preselected; its presence is why the
            // setter offsets month indexes by 2 rather than 1.
            sb.Append("<OPTION value=\"" + "-2" + "\" selected>" + " " + "</OPTION>");             
            sb.Append("<OPTION value=\"" + "-1" + "\">" + "―" + "</OPTION>");
            // Labels come from resource keys in the culture named by WebSession.UICulture; months
            // 1 to 12 append a localized suffix to the number.
            sb.Append("<OPTION value=\"" + "0" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0001, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            for (int i = 1; i <= 12; i++)
            {
                sb.Append("<OPTION value=\"" + i.ToString() + "\">" + i.ToString() + WebResouceStringManager.GetValue(WebResourceMessageKey.D0002, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            }
            sb.Append("</select>");

            sb.Append("<select id=\"DaySelect" + this.ID + "\"" + "  name=\"DaySelect" + this.ID + "\"" + " size=\"1\"" + " style=\"width:100\"" + " >");
            sb.Append("<OPTION value=\"" + "-1" + "\">" + "―" + "</OPTION>");
            sb.Append("<OPTION value=\"" + "0" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0003, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            for (int i = 1; i <= 31; i++)
            {
                sb.Append("<OPTION value=\"" + i.ToString() + "\">" + i.ToString() + WebResouceStringManager.GetValue(WebResourceMessageKey.D0004, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            }
            sb.Append("</select>");

            sb.Append("<select id=\"WeekSelect" + this.ID + "\"" + "  name=\"WeekSelect" + this.ID + "\"" + " size=\"1\"" + " style=\"width:100\"" + " >");
            sb.Append("<OPTION value=\"" + "-1" + "\">" + "―" + "</OPTION>");
            sb.Append("<OPTION value=\"" + "0" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0005, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            // The week numbers 1 to 4 are passed as an argument to the D0006 resource text.
            for (int i = 1; i <= 4; i++)
            {
                sb.Append("<OPTION value=\"" + i.ToString() + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0006, new System.Globalization.CultureInfo(WebSession.UICulture), new string[] { i.ToString() }) + "</OPTION>");
            }
            sb.Append("</select>");

            // Weekday values run from 0 to 7: 0 reuses D0003 like the day list, 1 to 6 use D0008
            // to D0013, and 7 uses D0007.
            sb.Append("<select id=\"WeekDaySelect" + this.ID + "\"" + "  name=\"WeekDaySelect" + this.ID + "\"" + " size=\"1\"" + " style=\"width:100\">");
            sb.Append("<OPTION value=\"" + "-1" + "\">" + "―" + "</OPTION>");
            sb.Append("<OPTION value=\"" + "0" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0003, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            sb.Append("<OPTION value=\"" + "1" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0008, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            sb.Append("<OPTION value=\"" + "2" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0009, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            sb.Append("<OPTION value=\"" + "3" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0010, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            sb.Append("<OPTION value=\"" + "4" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0011, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            sb.Append("<OPTION value=\"" + "5" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0012, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            sb.Append("<OPTION value=\"" + "6" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0013, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            sb.Append("<OPTION value=\"" + "7" + "\">" + WebResouceStringManager.GetValue(WebResourceMessageKey.D0007, new System.Globalization.CultureInfo(WebSession.UICulture)) + "</OPTION>");
            sb.Append("</select>");

            sb.Append("<script language=\"JavaScript\" type=\"text/javascript\">");

            sb.Append("InitTimeCycle('" + "MonthSelect" + this.ID + "', '" + "DaySelect" + this.ID + "','" + "WeekSelect" + this.ID + "', '" + "WeekDaySelect" + this.ID + "');");
            // Each access reruns the getter, so on a postback with enough parts chosen, the posted
            // choices are sent back to SetValue; otherwise the ViewState value is used. The parts
            // are passed as quoted strings.
            if (SelectedValue != null)
                sb.Append("SetValue('" + SelectedValue.Month + "', '" + SelectedValue.Day + "','" + SelectedValue.Week + "', '" + SelectedValue.WeekDay + "');");

            sb.Append("</script>");
            output.Write(sb.ToString());
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // This makes the InitTimeCycle and SetValue calls in the rendered script resolvable,
            // and it has to happen before rendering.
            Page.ClientScript.RegisterClientScriptResource(GetType(), EmbeddedJSResourceName);
        }


        /// <summary>
        /// Converts all four posted fields and returns true whenever the conversions succeed. A
        /// missing field converts to 0, and a non-numeric one throws FormatException instead of
        /// returning.
        /// </summary>
        public bool ServerValueValidator()
        {
            int SelectedMon, SelectedDay, SelectedWeek, SelectedWeekDay;
            SelectedMon = Convert.ToInt32(this.Context.Request.Form["MonthSelect" + this.ID]);
            SelectedDay = Convert.ToInt32(this.Context.Request.Form["DaySelect" + this.ID]);
            SelectedWeek = Convert.ToInt32(this.Context.Request.Form["WeekSelect" + this.ID]);
            SelectedWeekDay = Convert.ToInt32(this.Context.Request.Form["WeekDaySelect" + this.ID]);

            return true;
        }
    }
}
