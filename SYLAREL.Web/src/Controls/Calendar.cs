/*
 * Renders a client-side calendar. Holiday definitions are collected on the server as JavaScript
 * call strings. They are written, in the order added, into a script block that ends with
 * InitCalendar on a placeholder div. OnPreRender runs first: it links the embedded stylesheet into
 * the page header and registers the embedded script resource, so the page needs a server-side
 * head, since Page.Header is used directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Controls
{
    [ToolboxData("<{0}:Calendar runat=server></{0}:Calendar>"),
    DefaultProperty("Text")]
    public class Calendar : WebControl
    {
        private const string EmbeddedJSResourceName = "SYLAREL.Web.Embedded.calendar.js";
        private const string EmbeddedCSSResourceName = "SYLAREL.Web.Embedded.calendar.css";

        [Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Localizable(true)]
        public string Text
        {
            get
            {
                // A missing ViewState entry reads as an empty string, never null.
                String s = (String)ViewState["Text"];
                return ((s == null) ? String.Empty : s);
            }

            set
            {
                ViewState["Text"] = value;
            }
        }

        /// <summary>
        /// Kept only in this field and not in ViewState, so holidays must be added with HolidaySet
        /// on every request before rendering.
        /// </summary>
        private List<string> holidayList_ = null;
        public Calendar()
            : base()
        {
            holidayList_ = new List<string>();
        }

        public void HolidaySet(int month,int day,int week,int weekDay,string name)
        {
            // Example: HolidaySet(1, 1, 0, 0, "X") queues the text HolidaySet(1,1,0,0,'X'); with
            // the name placed between single quotes as given.
            holidayList_.Add("HolidaySet(" + month + "," + day + "," + week + "," + weekDay + ",'" + name + "');");
        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            if (DesignMode)
            {
                output.Write("<table width =150><tr><td>Calendar</td></tr><table>");
            }
            else
            {
                // The div id is fixed, and the script passes the same id to InitCalendar.
                string s = "<div id=\"calenArea\"></div>";
                s += "<script language=\"JavaScript\" type=\"text/javascript\">";
                // Holiday calls are issued before InitCalendar runs.
                foreach (string hs in holidayList_)
                {
                    s += hs;
                }
                s += "InitCalendar(\"calenArea\");";
                s += "</script>";
                output.Write(s);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            HtmlLink myLink = new HtmlLink();
            myLink.Href = this.Page.ClientScript.GetWebResourceUrl(this.GetType(),EmbeddedCSSResourceName);
            myLink.Attributes.Add("rel", "stylesheet");       
            myLink.Attributes.Add("type", "text/css");

            Page.Header.Controls.Add(myLink);

            this.Page.ClientScript.RegisterClientScriptResource(this.GetType(), EmbeddedJSResourceName);
        }
    }
}
