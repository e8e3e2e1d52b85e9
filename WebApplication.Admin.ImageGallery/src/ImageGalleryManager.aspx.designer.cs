namespace WebApplication.Admin.ImageGallery
{
    public partial class ImageGalleryManager
    {
        /// <summary>
        /// イメージギャラリー追加ボタン
        /// </summary>
        protected SYLAREL.Web.Controls.ValidatorButton CustomButtonAddImageGallery;

        /// <summary>
        /// イメージギャラリー一覧テーブル
        /// </summary>
        protected SYLAREL.Web.Controls.MenuTable MenuTableImageGalleryList;
    }
}
