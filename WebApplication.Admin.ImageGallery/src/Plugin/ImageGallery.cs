/*
 * An inline content plugin that turns a gallery marker into a div of img tags. RegionString
 * matches the marker text, and ConvertControls wraps the HTML from getContent in one
 * LiteralControl. The first parameter, trimmed, is formatted into IMAGE_FILE_PATH to locate the
 * gallery's XML file. Each Image node in that file becomes one image.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using PriteRex.Plugin;
using SYLAREL.XML;

namespace WebApplication.Admin.ImageGallery.Plugin
{
    /// <summary>
    /// ++ImageGallery(n)++ : ~/Attach/image/ImageGallery{n}.xml の画像を表示する
    /// </summary>
    class ImageGallery : ContentPluginBase, IContentInlinePlugin
    {
        public string RegionString
        {
            // The spaces allowed around the digits let "ImageGallery( 3 )" match as well.
            get { return @"^(ImageGallery\()(\s*[0-9]{1,}\s*)(\))$"; }
        }

        public List<Control> ConvertControls(params string[] param)
        {
            return new List<Control>() { getContent(param) };
        }

        private LiteralControl getContent(string[] param)
        {
            StringBuilder sb = new StringBuilder();
            string file = HttpContext.Current.Server.MapPath(string.Format(ImageGalleryItem.IMAGE_FILE_PATH, param[0].Trim()));

            sb.Append("<div class=\"imageGallery\">\r\n");
            // A missing file still produces an empty div rather than an error.
            if (File.Exists(file))
            {
                // ImageGalleryItem が保存した Image ノードの name（サイトのパス）
                foreach (XMLNodeLineData image in new XMLAccess(file, XMLAccessMode.READ).ReadXMLChildNodes("Image"))
                {
                    string path = image.AttributeCollection["name"];
                    // The name is a site path, so prefixing "~" makes it app-relative for
                    // ToAbsolute. Both src and alt are attribute-encoded, and alt holds only the
                    // file name.
                    sb.Append("  <img src=\"" + HttpUtility.HtmlAttributeEncode(VirtualPathUtility.ToAbsolute("~" + path)) + "\" alt=\"" + HttpUtility.HtmlAttributeEncode(Path.GetFileName(path)) + "\" />\r\n");
                }
            }
            sb.Append("</div>\r\n");
            return new LiteralControl(sb.ToString());
        }
    }
}
