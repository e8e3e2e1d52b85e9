/*
 * Base for the site's master pages. SetMiddlePageTemplate reads an HTML file from the skin
 * directory and puts its text at the start of the first content placeholder, which findPlaceHolder
 * finds depth-first.
 */
namespace PriteRex.Pages
{
    using System.IO;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using SYLAREL.IO;
    using SYLAREL.Web.Pages;

    /// <summary>
    /// サイトのマスターページの基類
    /// </summary>
    public abstract class MasterPage : SylarelMasterPageBase
    {
        /// <summary>
        /// スキンのフォルダのHTMLテンプレートを、ページの内容の前に置く
        /// </summary>
        /// <param name="templateFile">テンプレートのファイル名</param>
        public void SetMiddlePageTemplate(string templateFile)
        {
            string path = Server.MapPath(CaSettings.SkinDirectory + templateFile);
            // A missing template is skipped silently, and so is a master with no placeholder.
            if (!File.Exists(path))
                return;
            ContentPlaceHolder holder = findPlaceHolder(this);
            if (holder != null)
            {
                // Index 0 makes the template render before everything already in the placeholder;
                // the file text goes in as raw markup.
                holder.Controls.AddAt(0, new LiteralControl(FileIO.ReadWholeFile(path)));
            }
        }

        /// <summary>
        /// 最初のコンテンツの場所を探す
        /// </summary>
        private ContentPlaceHolder findPlaceHolder(Control control)
        {
            if (control is ContentPlaceHolder)
                return (ContentPlaceHolder)control;
            foreach (Control child in control.Controls)
            {
                ContentPlaceHolder found = findPlaceHolder(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
