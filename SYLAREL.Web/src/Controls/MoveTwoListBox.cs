/*
 * Renders a two-pane picker: a left multi-select list filled from Items, an empty right list, and
 * two buttons whose click handlers call client functions to move options between them. Items,
 * HeaderLeft and HeaderRight keep their values in view state under keys prefixed with the
 * control's ID, and fall back to private fields when view state has no entry. OnPreRender
 * registers an embedded script, RenderContents writes the markup, and after a postback
 * GetSelectedValues reads the right list's posted values out of the request form. The select ids
 * and names are fixed strings, so the button handlers and GetSelectedValues depend on those exact
 * names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
   /// <summary>
    /// MoveTwoListBoxクラス。
    /// 項目は基本型のDictionary&amp;lt;key,value&amp;gt;で対応します。
    /// </summary>
    [ToolboxData("<{0}:MoveTwoListBox width=\"100%\" runat=server></{0}:MoveTwoListBox>")]
    public class MoveTwoListBox : WebControl
    {
        #region Embedded Resource Names

        /// <summary>
        /// RegisterClientScriptResource looks this name up in the assembly of GetType(), so a
        /// subclass declared in another assembly would search there instead.
        /// </summary>
        private const string EmbeddedJSResourceName = "SYLAREL.Web.Embedded.MoveListBox.js";

        # endregion

        #region View State Property Names

        /// <summary>
        /// The key is built from the control's ID, for example ID "Picker1" gives
        /// "Picker1HeaderLeft"; a value set before the ID changes is not found under the new key.
        /// </summary>
        private const string HeaderLeftViewName = "{0}HeaderLeft";

        private const string HeaderRightViewName = "{0}HeaderRight";

        private const string ItemsViewName = "{0}Items";

        #endregion

        #region Public Member Variables

        /// <summary>
        /// Used only while view state has no Items entry; filling it without assigning Items leaves
        /// nothing in view state for the next postback.
        /// </summary>
        private Dictionary<string,string> items_ = new Dictionary<string, string>();

        [Browsable(false)]
        public Dictionary<string, string> Items
        {
            get { 
                // A stored entry that is not a Dictionary<string,string> makes the "as" cast yield
                // null.
                var resources = ViewState[String.Format(ItemsViewName, ID)];
                return (resources == null) ? items_ : resources as Dictionary<string, string>; 
            }
            set { 
                items_ = value;
                // The same dictionary instance goes into view state, so changes made to it later
                // in the request are also saved when view state is serialized.
                ViewState[String.Format(ItemsViewName, ID)] = items_; 
            }
        }
        
        /// <summary>
        /// Text written into the left header cell, "Left" unless view state holds another value.
        /// </summary>
        private string headerLeft_ = "Left";
        [DefaultValue("Left")]
        [Description("左側のListBoxのヘッダー")]
        [Browsable(true)]
        public string HeaderLeft
        {
            get { 
                var resources = ViewState[String.Format(HeaderLeftViewName, ID)];
                return (resources == null) ? headerLeft_ : Convert.ToString(resources); 
            }
            set { 
                headerLeft_ = value;
                ViewState[String.Format(HeaderLeftViewName, ID)] = headerLeft_; 
            }
        }

        private string headerRight_ = "Right";
        /// <summary>右側のListBoxのヘッダー</summary>
        [DefaultValue("Right")]
        [Browsable(true)]
        [Description("右側のListBoxのヘッダー")]
        public string HeaderRight
        {
            get { 
                var resources = ViewState[String.Format(HeaderRightViewName, ID)];
                return (resources == null) ? headerRight_ : Convert.ToString(resources); 
            }
            set { 
                headerRight_ = value;
                ViewState[String.Format(HeaderRightViewName, ID)] = headerRight_; 
            }
        }

        #endregion

        #region Protected Member Functions

        /// <summary>
        /// Builds the whole table as one string and writes it at the end: a header row, then a row
        /// holding the left list, the button column and the right list, sized 40/20/40 percent.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter output)
        {
            var txt = new StringBuilder();
            txt.Append("<table style=\"width:100%; height:100%;\">\r\n");
            txt.Append("<tr>\r\n");
            txt.Append("<td style=\"width:40%;\" align=\"center\">\r\n");
            txt.Append(HeaderLeft);
            txt.Append("</td>");
            txt.Append("<td style=\"width:20%;\" align=\"center\"></td>\r\n");
            txt.Append("<td style=\"width:40%;\" align=\"center\">\r\n");
            txt.Append(HeaderRight);
            txt.Append("</td>");
            txt.Append("</tr>\r\n");
            txt.Append("<tr>\r\n");
            txt.Append("<td style=\"width:40%; height:90%;\" align=\"center\">\r\n");
            // Fixed id and name, not derived from ID.
            txt.Append("<select id=\"MoveTwoListBoxLeft\" name=\"MoveTwoListBoxLeft\" style=\"width:100%; height:90%;\" multiple=\"true\" runat=\"server\">\r\n");

            // In the designer, neither view state nor the request is read, and one placeholder
            // option stands in for the items.
            if (DesignMode)
            {
                txt.Append("<option value=\"Left\">Sample</option>\r\n");
            }
            else
            {
                if (this.Items.Count > 0)
                {
                    // Each key becomes the visible option text, HTML-encoded, and its value
                    // becomes the option's value attribute, attribute-encoded; options follow the
                    // dictionary's enumeration order.
                    foreach (var key in this.Items.Keys)
                    {
                        txt.Append("    <option value=\"");
                        txt.Append(HttpUtility.HtmlAttributeEncode(this.Items[key]));
                        txt.Append("\">");
                        txt.Append(HttpUtility.HtmlEncode(key));
                        txt.Append("</option>\r\n");
                    }
                }
            }

            txt.Append("</select>\r\n");
            txt.Append("</td>\r\n");
            txt.Append("<td style=\"width:20%;\" align=\"center\">\r\n");
            // The << button calls deleteForm with the right list as source and the left as target,
            // and >> calls moveForm from left to right; neither function is defined in this class.
            txt.Append("<input type=\"button\" value=\"&lt;&lt;\" onClick=\"deleteForm(this.form, 'MoveTwoListBoxRight', 'MoveTwoListBoxLeft')\" style=\"width:70%;\" /><br><br>\r\n");
            txt.Append("<input type=\"button\" value=\"&gt;&gt;\" onClick=\"moveForm(this.form, 'MoveTwoListBoxLeft', 'MoveTwoListBoxRight')\" style=\"width:70%;\" />\r\n");
            txt.Append("</td>\r\n");
            txt.Append("<td style=\"width:40%; height:90%;\" align=\"center\">\r\n");
            // The right list is always rendered empty, so options moved before a postback do not
            // reappear after it.
            txt.Append("<select id=\"MoveTwoListBoxRight\" name=\"MoveTwoListBoxRight\" style=\"width:100%; height:90%;\" multiple=\"true\" >\r\n");
            txt.Append("</select>\r\n");
            txt.Append("</td>\r\n");
            txt.Append("</tr>\r\n");
            txt.Append("</table>\r\n");
            output.Write(txt.ToString());
        }

        #endregion

        #region Protected Member Functions

        /// <summary>
        /// JavaScript リソースを登録する。
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnPreRender(EventArgs e)
        {
            // The script manager adds a given type and resource name only once per page, so
            // several instances produce one script reference.
            base.OnPreRender(e);
            // 外部JSファイルのリソースがページに登録されてなかった場合の処理
             Page.ClientScript.RegisterClientScriptResource(GetType(), EmbeddedJSResourceName);
        }

        /// <summary>
        /// Must run during a postback request, because it reads the posted form rather than any
        /// control state.
        /// </summary>
        public string[] GetSelectedValues()
        {
            // The browser posts only the options that are selected at submit, and ASP.NET joins
            // several values of one field with commas.
            if (!String.IsNullOrEmpty(Page.Request.Form["MoveTwoListBoxRight"]))
            {
                // Split(',') undoes that join, so an option value that itself contains a comma
                // comes back as two entries.
                return Page.Request.Form["MoveTwoListBoxRight"].Split(',');
            }
            else
            {
                // An absent or empty field gives an empty array, never null.
                return new string[0];
            }
        }

        #endregion
    }
}
