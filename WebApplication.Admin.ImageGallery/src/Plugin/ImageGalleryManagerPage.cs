/*
 * Supplies the admin plugin menu entry for the gallery manager page. Its title comes from message
 * key AdminD0097, and its URL is a fixed app-relative path.
 */
using PriteRex.Plugin;
using SYLAREL.Core;

namespace WebApplication.Admin.ImageGallery.Plugin
{
    /// <summary>
    /// 管理メニューに表示するイメージギャラリー管理画面
    /// </summary>
    class ImageGalleryManagerPage : IPluginManagerPage
    {
        public string PageName
        {
            get { return MessageManager.GetValue("AdminD0097"); }
        }

        public string PageUrl
        {
            get { return "~/Admin/ImageGallery/ImageGalleryManager.aspx"; }
        }
    }
}
