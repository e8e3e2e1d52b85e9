/*
 * Lists every gallery XML file in ~/Attach/image whose name starts with "ImageGallery" and offers
 * to edit, delete or add one. Page_Load rebuilds the table on each request, one four-column row
 * per file with the name, an embed tag, an edit button and a delete button. Because of that
 * rebuild, the dynamic buttons exist again when a postback raises their Click events. Edit passes
 * the gallery number to ImageGalleryItem.aspx, and delete hands the file's physical path to
 * DeleteImageGalleryBizLogic. Add hands the directory to InsertImageGalleryBizLogic and opens the
 * edit page with the value it returns.
 */
using System;
using PriteRex.Pages;
using SYLAREL.Web.Controls;
using SYLAREL.Core;
using System.IO;
using PriteRex.Logic.ImageGallery;
using SYLAREL.BusinessLogic;

namespace WebApplication.Admin.ImageGallery
{
    /// <summary>
    /// イメージギャラリー管理画面
    /// </summary>
    public partial class ImageGalleryManager : SecurityPage
    {
        /// <summary>
        /// 前パージからリクエストを受け取るためのもの。
        /// </summary>
        private const string ImageGalleryPrefix = "ImageGallery";

        /// <summary>
        /// Postback対象
        /// </summary>
        private const string TransitionDefinition_Postback = "ImageGalleryItem.aspx";

        /// <summary>
        /// プロセスが実施されたらこのパージに戻る。
        /// </summary>
        private const string TransitionDefinition_OperationResult = "ImageGalleryManager.aspx";

        /// <summary>
        /// ページ初期化時のイベント
        /// </summary>
        /// <remarks>
        /// systemにセットされているメッセージリストからページ内に表示するメッセージを取得
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // インターフェイスの初期化
            InitInterface();
        }

        /// <summary>
        /// ページのロード時のイベント
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Pathが"Attach/image/ImageGallery1.xmlのようにファイルで保存している。
            // ファイル名を保存しているContentListから表示する。
            InitImageGallery();
        }

        #region 画面初期化（メッセージリスト）

        /// <summary>
        /// 各ボタンにメッセージを表示する。
        /// </summary>
        private void InitInterface()
        {
            // 「ImageGallery情報を追加する」
            CustomButtonAddImageGallery.Text = MessageManager.GetValue("AdminD0096");
        }

        #endregion

        /// <summary>
        /// Builds the list straight from the file names found on disk.
        /// </summary>
        private void InitImageGallery()
        {
            //画像のファイル情報からコンテンツリストに表示するためのデータを作る。
            // pathを取得
            var publicPhotoPass = Server.MapPath("~/Attach/image/");
            // ディレクトリからファイルを取得
            var photoFileList = Directory.GetFiles(publicPhotoPass, ImageGalleryPrefix + "*.xml", SearchOption.TopDirectoryOnly);
            // An empty folder returns before the table is initialized, so neither the header row
            // nor any row buttons appear.
            if (photoFileList.Length == 0) return;

            //テーブルの初期化
            MenuTableImageGalleryList.InitTable(MenuTableDisplayType.CustomContentListForAdmin);
            //テーブルの行数
            MenuTableImageGalleryList.RowCount = photoFileList.Length + 1;
            MenuTableImageGalleryList.CssClass = "AdminTable";
            //折り返しの列数。
            MenuTableImageGalleryList.TurnBackNumber = 4;

            // コンテンツリストの処理

            if (photoFileList.Length > 0)
            {
                //見出し行
                MenuTableImageGalleryList.AddContex(MessageManager.GetValue("AdminD0178"));
                // Four header cells fill the first row, matching TurnBackNumber 4 and the four
                // controls each file adds below.
                MenuTableImageGalleryList.AddContex(MessageManager.GetValue("AdminD0179"));
                MenuTableImageGalleryList.AddContex(MessageManager.GetValue("AdminD0073"));
                MenuTableImageGalleryList.AddContex(MessageManager.GetValue("AdminD0073"));
            }

            // For example, files ImageGallery1.xml and ImageGallery12.xml give two rows after the
            // header, in the order Directory.GetFiles returns them, which is not guaranteed to be
            // sorted.
            foreach (var photoFilePath in photoFileList)
            {
                //pathからファイル名を取得
                string galleryName = Path.GetFileNameWithoutExtension(photoFilePath);

                //１行目
                var photoName = new Label();
                photoName.Text = galleryName;
                MenuTableImageGalleryList.AddControl(photoName);

                var photoInfo = new Label();
                // The number is recovered by removing the prefix: "ImageGallery12" becomes "12",
                // so the label shows "++ImageGallery(12)++".
                photoInfo.Text = "++ImageGallery(" + galleryName.Replace(ImageGalleryPrefix, "") + ")++";
                MenuTableImageGalleryList.AddControl(photoInfo);

                // 修正
                var updateButton = new ValidatorButton();
                // Only the number is stored for editing, because ImageGalleryItem expects an
                // integer query value and rebuilds the file name itself.
                updateButton.UserDatas[ImageGalleryPrefix] = galleryName.Replace(ImageGalleryPrefix, "");
                updateButton.Click += new EventHandler(updateButton_Click);
                updateButton.Text = MessageManager.GetValue("AdminD0008");
                MenuTableImageGalleryList.AddControl(updateButton);

                // 削除
                var deleteButton = new ValidatorButton();
                deleteButton.Text = MessageManager.GetValue("AdminD0031");
                deleteButton.ConfirmMessage = MessageManager.GetValue("AdminD0037");
                // 削除する際はこっち
                deleteButton.UserDatas["FileName"] = galleryName;
                // The delete button keeps the full name without extension, such as
                // "ImageGallery12", because deleteButton_Click adds only the folder and ".xml".
                deleteButton.Click += new EventHandler(deleteButton_Click);
                MenuTableImageGalleryList.AddControl(deleteButton);
            }

            MenuTableImageGalleryList.Flush();
        }

        #region イベント

        /// <summary>
        /// 修正ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateButton_Click(object sender, EventArgs e)
        {
            // Yields, for example, ImageGalleryItem.aspx?ImageGallery=12.
            Response.Redirect(TransitionDefinition_Postback + "?" + ImageGalleryPrefix + "=" +
                              ((ValidatorButton)sender).UserDatas[ImageGalleryPrefix]);
        }

        /// <summary>
        /// Deleteボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            // For "ImageGallery12" this maps ~/Attach/image/ImageGallery12.xml to its physical
            // path, the one value the delete logic receives.
            var imageGalleryFilePath = Server.MapPath("~/Attach/image/" + ((ValidatorButton)sender).UserDatas["FileName"] + ".xml");

            //パスが指定されたらデータを削除する。
            var bizProcessParm = new DeleteImageGalleryBizProcess();
            bizProcessParm.FilePath = imageGalleryFilePath;

            //logicでは処理のみを書く。
            var bizLogic = new DeleteImageGalleryBizLogic();
            //パスが指定されたらデータを削除する。
            BizResult bizResult = bizLogic.Execute(bizProcessParm);

            // On success a message box shows AdminD0030 and leads back to this page, so the list
            // is read again; on a false result nothing is shown and the list keeps its current
            // rows.
            if (bizResult.Result)
            {
                //お知らせのメッセージを表示する。
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }

        /// <summary>
        /// イメージギャラリーの追加ボタン。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void CustomButtonAddImageGallery_Click(object sender, EventArgs e)
        {
            // Only the folder is passed; the new file's name is left to the insert logic, whose
            // ResultData is then used as the gallery number in the redirect.
            var imageGalleryFilePath = Server.MapPath("~/Attach/image/");

            //パスが指定されたらデータを追加する。
            var bizProcessParm = new InsertImageGalleryBizProcess();
            bizProcessParm.FilePath = imageGalleryFilePath;

            //logicでは処理のみを書く。
            var bizLogic = new InsertImageGalleryBizLogic();
            //パスが指定されたらデータを追加する。
            BizResult bizResult = bizLogic.Execute(bizProcessParm);

            // When Result is false no redirect happens and the page stays as built. The ResultData
            // value must pass the integer check in ImageGalleryItem, which also creates the XML
            // file if it is missing.
            if (bizResult.Result)
            {
                //編集画面へ遷移する。
                Response.Redirect(TransitionDefinition_Postback + "?" + ImageGalleryPrefix + "=" +
                              bizResult.ResultData);
            }
        }

        #endregion
    }
}
