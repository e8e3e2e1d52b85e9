/*
 * Adds a save step to FileUpload: once UploadFilePath is set from a virtual path, Upload checks
 * the posted file, can limit it to image extensions, renames it when the name is taken and saves
 * it under the mapped folder. Upload returns the saved file name, or a resource message text when
 * nothing was saved, and it raises SylarelException when the path is unset or the folder does not
 * exist. The type and path are plain fields, not view state, so they must be set again on every
 * request before Upload is called.
 */
using System;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using SYLAREL.Core;
using SYLAREL.Web.Util;

namespace SYLAREL.Web.Controls
{
    public abstract class SylarelFileUploadBase : FileUpload, IWebControl, SYLAREL.UI.ISylarelControl
    {
        #region Public Member Variables
        /// <summary>
        /// アップロードファイルのタイプを取得または設定します。
        /// </summary>
        /// <value>CustomFileUploaderFileType</value>
        public CustomFileUploaderFileType UploadFileType
        {
            set { uploadFileType_ = value; }
            get { return uploadFileType_; }
        }
        private CustomFileUploaderFileType uploadFileType_;

        /// <summary>
        /// アップロードファイルの保存するパスを取得または設定します。
        /// </summary>
        /// <value>ファイルを保存するパスを取得または設定する</value>
        public string UploadFilePath
        {
            // Maps the virtual path at set time using the current HTTP context; the result is
            // joined to the file name with no separator added, so it must end with one for the
            // file to land inside the folder.
            set { uploadFilePath_ = HttpContext.Current.Server.MapPath(value); }
            get { return uploadFilePath_; }
        }
        #endregion

        #region Private Member Variables
        // アップロードファイルの名前
        private string uploadFileName_ = "";
        // アップロードファイルの保存するパス
        private string uploadFilePath_ = "";
        #endregion

        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public SylarelFileUploadBase()
        { }

        /// <summary>
        /// upload file.
        /// </summary>
        public string Upload()
        {
            // The E0014 message is the return value whenever nothing is saved, because no file was
            // posted or the type was rejected, so callers must tell it apart from a file name.
            string uploadFile = WebResouceStringManager.GetValue(WebResourceMessageKey.E0014);

            try
            {
                // uploadFilePath_の値を確認する
                if (string.IsNullOrEmpty(uploadFilePath_))
                {// 代入しない
                    // An unset path fails before the posted file is touched.
                    throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0013));
                }

                // アップロードのロジック
                var upFileFlag = false;
                // uploadControlのファイル選択のチェック
                if (HasFile)
                {
                    // FileName is the name sent by the client; the clash check and the save both
                    // use it.
                    uploadFileName_ = FileName;
                    // 画像のタイプ指定されていれば
                    if (uploadFileType_ == CustomFileUploaderFileType.OnlyImage)
                    {
                        // アップロードするファイルタイプをチェックする
                        var uploadType = Path.GetExtension(FileName).ToLower();

                        // The extension is lowercased before this comparison, so ".JPG" matches
                        // ".jpg"; a file with no extension never matches.
                        string[] imageType = { ".gif", ".png", ".jpeg", ".jpg", ".bmp" };
                        foreach (var t in imageType)
                        {
                            if (uploadType == t) upFileFlag = true;
                        }
                    }
                    else
                    {
                        upFileFlag = true;
                    }

                    if (upFileFlag)
                    {
                        // ファイル名をチェックする（同名ファイルの有無）
                        if (FileExistsCheck())
                        {
                            PostedFile.SaveAs(uploadFilePath_ + uploadFileName_);
                            uploadFile = uploadFileName_;
                        }
                        else
                        {
                            // 同名ファイルあり、現在時刻を入れて、名前を新規する
                            var now = DateTime.Now;
                            // Components are joined without zero padding, so month 1 with day 12
                            // and month 11 with day 2 both give "112"; the new name is saved
                            // without a second existence check.
                            uploadFileName_ = now.Year.ToString() +
                                              now.Month +
                                              now.Day +
                                              now.Hour +
                                              now.Minute +
                                              now.Second +
                                              uploadFileName_;

                            PostedFile.SaveAs(uploadFilePath_ + uploadFileName_);
                            uploadFile = uploadFileName_;
                        }
                    }
                    else
                    {
                        // The message box is shown and the method still returns the E0014 default.
                        WebMessageBox.Show(WebResouceStringManager.GetValue(WebResourceMessageKey.E0015));//"対応しないファイルタイプ"
                    }
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // SaveAs raises DirectoryNotFoundException when the mapped folder is missing; it
                // is rethrown as SylarelException with the original as inner exception.
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0016), ex);//ファイルの保存するパスはありません。事前設定してください。
            }

            return uploadFile;
        }

        /// <summary>
        /// アップロードのファイルが存在有無をチェックするメソッドです。
        /// </summary>
        /// <returns>true - ファイルが存在しない / false - ファイルが存在する</returns>
        private bool FileExistsCheck()
        {
            // True means no file exists yet at the combined path, so the name is free to use.
            return !File.Exists(uploadFilePath_ + uploadFileName_);
        }

        /// <summary>
        /// フォルダを作成し。
        /// </summary>
        /// <param name="path">Pathのパスを取得または設定します。</param>
        /// <returns>true - 作成が終わる / false - 保存フォダが存在する</returns>
        private bool CreateDirectory(string path)
        {
            // Returns true only when it created the folder and false when the folder already
            // existed; a lack of permission is rethrown as SylarelException with message E0017.
            try
            {
                // フォルダが存在しない場合、フォルダを作成
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                    return true;
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0017), ex);//作成権限ありません。
            }

            return false;
        }
    }
}
