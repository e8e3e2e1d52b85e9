// Stand-in for FredCK.FCKeditorV2.FCKeditor (the FCKeditor.Net rich-text editor control), which
// can't be had here: a plain text area whose posted text is the editor's Value (HTML as typed).
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FredCK.FCKeditorV2
{
    /// <summary>
    /// The editor: Value is the HTML it holds; Width and Height size the text area.
    /// </summary>
    [ValidationProperty("Value")]
    public class FCKeditor : WebControl, IPostBackDataHandler
    {
        public FCKeditor() : base(HtmlTextWriterTag.Textarea)
        {
        }

        public string Value
        {
            get { return (string)ViewState["Value"] ?? string.Empty; }
            set { ViewState["Value"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Rows, "15");
            writer.AddAttribute(HtmlTextWriterAttribute.Cols, "80");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.WriteEncodedText(Value);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == Value)
                return false;
            Value = posted;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
        }
    }
}
