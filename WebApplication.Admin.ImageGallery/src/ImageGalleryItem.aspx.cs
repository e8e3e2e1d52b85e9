/*
 * Lets an administrator maintain the image list of one gallery, which is stored as an XML file
 * whose number arrives in the ImageGallery query-string value. Page_Load validates that value and
 * maps it to ~/Attach/image/ImageGallery{n}.xml. If the file is missing it is created with an
 * empty ImageGallery root; otherwise its Image nodes are read into a three-column table. That list
 * and its delete buttons are rebuilt on every request, including postbacks, so the buttons' Click
 * handlers are attached again before ASP.NET raises their events, and imageGalleryFilePath_ is
 * already set when those handlers run. The attach and delete handlers both change the XML and then
 * redirect back here with the same number, so the list is re-read from the file.
 */
using System;
using PriteRex.Pages;
using SYLAREL.XML;
using SYLAREL.Web.Controls;
using SYLAREL.Core;
using SYLAREL.Data;
using System.IO;

namespace WebApplication.Admin.ImageGallery
{
    /// <summary>
    /// イメージギャラリー画像設定画面
    /// </summary>
    public partial class ImageGalleryItem : SecurityPage
    {
        /// <summary>
        /// ImageGallery[数字].xml
        /// 前パージからリクエストを受け取るためのもの。
        /// </summary>
        private string QueryString_ImageGallery = string.Empty;

        /// <summary>
        /// ImageGallery[数字].xmlのファイルパス
        /// </summary>
        private string imageGalleryFilePath_ = string.Empty;

        /// <summary>
        /// 画像が保存されているpath
        /// </summary>
        internal const string IMAGE_FILE_PATH = "~/Attach/image/ImageGallery{0}.xml";

        /// <summary>
        /// Postback対象
        /// </summary>
        private const string TransitionDefinition_Postback = "ImageGalleryItem.aspx";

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
        /// イメージギャラリーの表示
        /// </summary>
        /// <remarks>
        /// ロード時の処理。
        /// 前ページからファイル名情報を受け取り、
        /// ファイル情報からパスを作りだし、そこに画像情報があったら表示する。
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //「?ImageGallery=」はクエリストリングデータが送られてくる前提。
            initQueryString();

            //xmlFilePath
            imageGalleryFilePath_ = Server.MapPath(string.Format(IMAGE_FILE_PATH, QueryString_ImageGallery));
            // ファイルがない場合は、ファイルを作成する処理へ
            if (!System.IO.File.Exists(imageGalleryFilePath_))
                CreateImageGallery();
            else
                ViewImageGallery();
        }

        /// <summary>
        /// クエリストリングチェック
        /// </summary>
        /// <remarks>
        /// ?ImageGallery=の場合"ImageGallery"を受け取る。
        /// 受け取ったデータの中身チェック。
        /// </remarks>
        private void initQueryString()
        {
            //数字のみ、数字以外のデータが含まれている場合エラーになる。
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["ImageGallery"]))
            {
                // A missing or non-numeric value stops the request here with an ALERT-type
                // exception, so no file path is ever built from it.
                var ex = new SylarelException(MessageManager.GetValue("AdminE0002"));
                ex.ErrorType = ErrorType.ALERT;
                throw ex;
            }

            // Stored only after it passes the integer check; a value such as "3" later becomes the
            // path ~/Attach/image/ImageGallery3.xml and the redirect query "ImageGallery=3".
            QueryString_ImageGallery = Request.QueryString["ImageGallery"];
        }

        #region 画面初期化

        /// <summary>
        /// 各ボタンにメッセージを表示する。
        /// </summary>
        private void InitInterface()
        {
            // 「ImageGallery画像設定」
            DisplayLabel3.Text = MessageManager.GetValue("AdminD0097");
            // 「画像を添付する」
            CustomButtonAppendItem.Text = MessageManager.GetValue("AdminD0036");
        }

        #endregion

        #region imageGalleryファイル作成メソッド
        /// <summary>
        /// imageGalleryファイル作成
        /// </summary>
        /// <remarks>
        /// ファイルがない状態でアクセスした時、ファイルを作るための処理
        /// </remarks>
        private void CreateImageGallery()
        {
            //クエリーストリングで送られてくるファイル名で新規作成する準備
            var xmlAccess = new XMLAccess(imageGalleryFilePath_, XMLAccessMode.WRITE);
            //Xmlの作成。
            xmlAccess.InsertRootNode("ImageGallery");
        }

        /// <summary>
        /// imageGalleryファイル表示
        /// </summary>
        /// <remarks>
        /// ロード時の処理。
        /// 前ページからファイル名情報を受け取り、
        /// ファイル情報からパスを作り出し、そこに画像情報があったら表示する。
        /// </remarks>
        private void ViewImageGallery()
        {
            // パスの取り出し↑で処理済
            var xmlAccess = new XMLAccess(imageGalleryFilePath_, XMLAccessMode.READ);

            // 表示する画像のデータ一覧を取得している。
            var photoInfoData = xmlAccess.ReadXMLChildNodes("Image");

            // A file with no Image nodes returns before the table is initialized, so no list and
            // no delete buttons are rendered.
            if (photoInfoData.Count == 0)
                return;

            //テーブル初期化
            MenuTable1.InitTable(MenuTableDisplayType.CustomContentListForAdmin);
            //取り出した画像情報のデータを元にテーブルの行数を取得。
            MenuTable1.RowCount = photoInfoData.Count + 1; // 1 for close line.
            // Each image adds three controls (title label, thumbnail, delete button), so wrapping
            // after three puts one image per row; two images give six controls that fill two rows.
            MenuTable1.TurnBackNumber = 3;
            //画像情報のデータからファイルパスを取り出す
            foreach (var imageNode in photoInfoData)
            {
                // Every attribute of an Image node, not only "name", yields its own label,
                // thumbnail and button; nodes written by the attach handler carry just "name", so
                // each of them gives one row.
                foreach (var attributeName in imageNode.AttributeCollection.Keys)
                {
                    //1行目
                    //画像のタイトル。
                    var lblTitle = new Label();
                    // The title shown is the stored path itself, the same value used for the
                    // thumbnail URL and as the delete key.
                    lblTitle.Text = imageNode.AttributeCollection[attributeName];
                    MenuTable1.AddControl(lblTitle);

                    //networkでのpathが保存されているけど、中身はpath。
                    var photo = new ImageView();
                    photo.DefaultWidth = 100;
                    //リストに画像を表示する処理。
                    photo.ImageUrl = "~" + imageNode.AttributeCollection[attributeName];
                    MenuTable1.AddControl(photo);

                    //delete
                    var deleteButton = new SYLAREL.Web.Controls.Button();
                    deleteButton.Text = MessageManager.GetValue("AdminD0031");
                    deleteButton.ConfirmMessage = MessageManager.GetValue("AdminD0037");
                    //FileNameは渡している名前。userDatasを使っているのでViewStateを使っている。
                    deleteButton.UserDatas["FileName"] = imageNode.AttributeCollection[attributeName];
                    // The handler reads the path back from UserDatas["FileName"], so the node it
                    // deletes is the one whose "name" equals the text shown in this row.
                    deleteButton.Click += new EventHandler(deleteButton_Click);
                    MenuTable1.AddControl(deleteButton);
                }
            }

            // Called once after all rows are added; the early return above skips InitTable and
            // Flush together.
            MenuTable1.Flush();
        }

        #endregion

        #region イベント

        /// <summary>
        /// デリートボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Relies on Page_Load having already run for this postback, because Page_Load sets
            // imageGalleryFilePath_ and QueryString_ImageGallery, which this handler uses for the
            // file and for the redirect. DeleteNode removes the Image child of ImageGallery whose
            // "name" attribute matches the button's stored value.
            var xmlAccess = new XMLAccess(imageGalleryFilePath_, XMLAccessMode.UPDATE);

            //どのnodeを消したらいいのか決定するための情報が必要。
            xmlAccess.DeleteNode("ImageGallery", "Image", "name", ((Button)sender).UserDatas["FileName"]);
            //FileNameを渡さないと消すXMLがわからないので、画像をXMLファイルから削除するだけ。

            Response.Redirect(TransitionDefinition_Postback + "?" + "ImageGallery=" + QueryString_ImageGallery);
        }

        /// <summary>
        /// 画像添付ボタン
        /// </summary>
        protected void CustomButtonAppendItem_Click(object sender, EventArgs e)
        {
            // submitの前なので空で送られてくる。
            if (string.IsNullOrEmpty(Request.Form["xImagePath"]))
            {
                // With no image path in the posted form, only a message is shown; the XML is left
                // untouched and no redirect happens, so the list stays as Page_Load built it.
                WebMessageBox.Show("画像を選んでから、やり直してください。");
            }
            else
            {
                // パスの取り出し↑で処理済
                var xmlAccess = new XMLAccess(imageGalleryFilePath_, XMLAccessMode.UPDATE);
                //xmlから取り出したデータ。画像のパスが保存されている。
                var attributes = new SYLAREL.Data.KeyOfValueData<string, string>();
                //ファイルのパスがここに保存されている。
                attributes["name"] = Request.Form["xImagePath"];
                //一度、xmlのノードを取得し、そこのデータを起点に、Ksyを作ってデータを作成する！
                xmlAccess.InsertChildNode("Image", "", attributes);

                // Xmlファイルのデータを表示する。
                Response.Redirect(TransitionDefinition_Postback + "?" + "ImageGallery=" + QueryString_ImageGallery);
            }

        }

        #endregion
    }
}
