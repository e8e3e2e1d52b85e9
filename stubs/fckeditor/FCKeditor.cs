// Stand-in for the FCKeditor.Net web control (FredCK.FCKeditorV2.FCKeditor), the rich-text editor
// WebParts/SylarelEditorBox wraps, which no package registry serves. It has only the members
// SylarelEditorBox uses (Value, Width, Height): the value, HTML included, is shown in a plain text
// area and read back from the posted form, so formatting is written as HTML tags.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FredCK.FCKeditorV2
{
    public class FCKeditor : Control, IPostBackDataHandler
    {
        private string value_ = string.Empty;
        private Unit width_ = Unit.Percentage(100);
        private Unit height_ = Unit.Pixel(200);

        /// <summary>The edited HTML.</summary>
        public string Value
        {
            get { return value_; }
            set { value_ = value ?? string.Empty; }
        }

        public Unit Width
        {
            get { return width_; }
            set { width_ = value; }
        }

        public Unit Height
        {
            get { return height_; }
            set { height_ = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.WriteBeginTag("textarea");
            writer.WriteAttribute("name", UniqueID);
            writer.WriteAttribute("id", ClientID);
            writer.WriteAttribute("style", "width:" + width_ + ";height:" + height_);
            writer.Write(HtmlTextWriter.TagRightChar);
            // A browser drops one line break right after <textarea>, so a value's own first line break stays.
            writer.Write("\r\n");
            writer.Write(HttpUtility.HtmlEncode(value_));
            writer.WriteEndTag("textarea");
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            Value = postCollection[postDataKey];
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }
    }
}
