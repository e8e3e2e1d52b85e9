/*
 * Wraps the FCKeditor1 editor in a user control whose Text, Height and Width read and write the
 * editor's own values. The ValidationProperty attribute lets ASP.NET validators check Text, and
 * ControlValueProperty makes Text the default value for control parameters.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SYLAREL;
using FredCK.FCKeditorV2;
using SYLAREL.Web.Controls;

namespace WebApplication.WebParts
{
    [ValidationProperty("Text")]
    [ControlValueProperty("Text")]
    public partial class SylarelEditorBox : SYLAREL.Web.Controls.UserControl
    {

   

        /// <summary>
        /// »ñÈ¡ÎÄ±¾Êý¾Ý
        /// </summary>
        [Browsable(true)]
           public string Text
           {
                get { return this.FCKeditor1.Value; }
                set { this.FCKeditor1.Value = value; }
           }

           /// <summary>
           /// Height and Width pass straight through to the editor, so resizing this control
           /// resizes the editor.
           /// </summary>
           [Browsable(true)]
           public Unit Height
           {
               get { return this.FCKeditor1.Height; }
               set { this.FCKeditor1.Height = value; }
           }

           [Browsable(true)]
           public Unit Width
           {
               get { return this.FCKeditor1.Width; }
               set { this.FCKeditor1.Width = value; }
           }


        #region ·½·¨


        protected void Page_Load(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
