namespace WebApplication.Admin.ImageGallery
{
    public partial class ImageGalleryItem
    {
        /// <summary>
        /// 画面タイトルラベル
        /// </summary>
        protected SYLAREL.Web.Controls.Label DisplayLabel3;

        /// <summary>
        /// 画像添付ボタン
        /// </summary>
        protected SYLAREL.Web.Controls.ValidatorButton CustomButtonAppendItem;

        /// <summary>
        /// 画像一覧テーブル
        /// </summary>
        protected SYLAREL.Web.Controls.MenuTable MenuTable1;
    }
}
