/*
 * Renders year, month and day selects that each hold only a blank placeholder option, followed by
 * an inline script that calls initDateDropDown with the year range and then ShowData with the
 * values to display; those functions, like the onchange handlers, are expected from the script
 * resource registered in OnPreRender. On postback, Year, Month and Day read the posted values
 * straight from Request.Form by the fixed select names, and Date joins them. MinYear and MaxYear
 * persist in ViewState under keys built from the control ID, so a range set on the first request
 * survives later postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;
using System.Text;

namespace SYLAREL.Web.Controls
{
    [DefaultProperty("Date"), ToolboxData("<{0}:DateDropDown runat=server></{0}:DateDropDown>")]
    public class DateDropDown : System.Web.UI.WebControls.WebControl
    {
        private const string EmbeddedJSResourceName = "SYLAREL.Web.Embedded.DateDropDown.js";

        /// <summary>
        /// These strings serve both as the select name attributes written in RenderContents and as
        /// the Request.Form keys read by Year, Month and Day, so both sides must keep using the
        /// same constants.
        /// </summary>
        private const string YearControlId = "922a1726e05148d39588d0d7a1b07dad";
        private const string MonthControlId = "b2e413009edd4b3db9dc870f5d94910f";
        private const string DayControlId = "11c1e3c19f4c41a5b5f4cf7efa6e866a";

        /// <summary>
        /// Formatted with ID, so a control with ID "birth" stores its range under "birthMinYear"
        /// and "birthMaxYear".
        /// </summary>
        private const string MinYearViewName = "{0}MinYear";
        private const string MaxYearViewName = "{0}MaxYear";

        /// <summary>
        /// Fallbacks used only until a setter stores a value in ViewState; maxYear_ is taken from
        /// the clock when the control is constructed.
        /// </summary>
        private int minYear_ = 1980;
        private int maxYear_ = DateTime.Now.Year;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue("1980")]
        public int MinYear
        {
            get
            {
                // ViewState is preferred because the field is reset on every request while
                // ViewState carries a value set on an earlier request across postbacks.
                object vs = this.ViewState[string.Format(MinYearViewName, ID)];
                return vs == null ? minYear_ : Convert.ToInt32(vs);
            }
            set
            {
                minYear_ = value;
                this.ViewState[string.Format(MinYearViewName, ID)] = this.minYear_;
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue("2099")]
        public int MaxYear
        {
            get
            {
                object vs = this.ViewState[string.Format(MaxYearViewName, ID)];
                return vs == null ? maxYear_ : Convert.ToInt32(vs);
            }
            set
            {
                maxYear_ = value;
                this.ViewState[string.Format(MaxYearViewName, ID)] = this.maxYear_;
            }
        }

        /// <summary>
        /// 年
        /// </summary>
        public int Year
        {
            get
            {
                // A blank value (the placeholder option posts "") or a missing field gives 0,
                // which Date and RenderContents treat as "not chosen"; a non-numeric value makes
                // Convert.ToInt32 throw FormatException.
                return string.IsNullOrEmpty(Page.Request.Form[YearControlId]) ? 0 : Convert.ToInt32(Page.Request.Form[YearControlId]);
            }
        }

        /// <summary>
        /// 月
        /// </summary>
        public int Month
        {
            get
            {
                return string.IsNullOrEmpty(Page.Request.Form[MonthControlId]) ? 0 : Convert.ToInt32(Page.Request.Form[MonthControlId]);
            }
        }

        /// <summary>
        /// 日
        /// </summary>
        public int Day
        {
            get
            {
                return string.IsNullOrEmpty(Page.Request.Form[DayControlId]) ? 0 : Convert.ToInt32(Page.Request.Form[DayControlId]);
            }
        }

        /// <summary>
        /// 日付
        /// </summary>
        [
        Category("Sylarel"),
        Bindable(true),
        Localizable(true),
        DefaultValue("")
        ]
        public string Date
        {
            get
            {
                // If any part is 0, reading Date shows a message and returns an empty string, so
                // every read has that side effect.
                if (Year == 0 || Month == 0|| Day == 0)
                {
                    WebMessageBox.Show("日付を選択してください。");
                    return string.Empty;
                }

                // No zero padding is applied: year 2020, month 3 and day 5 give "2020/3/5".
                return Year.ToString() + "/" + Month + "/" + Day;

            }
        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<select name=\"" + YearControlId + "\" onchange=\"YYYYMM(this.value)\">");
            sb.Append("<option value=\"\">   年</option>");
            sb.Append("</select> ");
            sb.Append("<select name=\"" + MonthControlId + "\" onchange=\"MMDD(this.value)\">");
            sb.Append("<option   value=\"\">   月</option>");
            sb.Append("</select>");
            sb.Append("<select name=\"" + DayControlId + "\">");
            sb.Append("<option value=\"\">   日</option>");
            sb.Append("</select>");


            sb.Append("<script language=\"JavaScript\" type=\"text/javascript\">");
            sb.Append("initDateDropDown(\"" + YearControlId + "\",\"" + MonthControlId + "\",\"" + DayControlId + "\"," + MinYear + "," + MaxYear + ");");


            // On the first request, ShowData gets empty strings. On a postback with any part
            // missing, the year falls back to MinYear and a missing month or day is passed as 0;
            // with the default range, a blank year, month 4 and a blank day give
            // ShowData(1980,4,0).
            if (!Page.IsPostBack)
            {
                sb.Append("ShowData('','','');");
            }
            else if (Year == 0 || Month == 0 || Day == 0)
            {
                sb.Append("ShowData(" + (Year == 0 ? MinYear : Year) + "," + (Month == 0 ? 0 : Month) + "," + (Day == 0 ? 0 : Day) + ");");
            }
            else
            {
                // All three parts are non-zero here, so the posted strings are written exactly as
                // they came.
                sb.Append("ShowData(" + Page.Request.Form[YearControlId] + "," + Page.Request.Form[MonthControlId] + "," + Page.Request.Form[DayControlId] + ");");
            }
            
            sb.Append("</script>");
            output.Write(sb.ToString());
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Registration happens in PreRender because it must precede rendering, and the inline
            // script written by RenderContents calls functions by name.
            Page.ClientScript.RegisterClientScriptResource(GetType(), EmbeddedJSResourceName);
        }
    }
}
