/*
 * Loads image files from disk and returns resized bitmaps, fixed-size images or height-based
 * thumbnails, or saves a resized JPEG to the temp folder. IsImage decides by file extension alone
 * whether a file counts as an image. ImageResize and ToImage return ResourceImage placeholders for
 * a missing or unlisted file instead of throwing. All three drawing methods wrap the
 * OutOfMemoryException that GDI+ raises for unreadable image data in a SylarelException carrying
 * the path.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging; //MSDN APIドキュメント：http://msdn.microsoft.com/ja-jp/library/ms405835.aspx
using System.Drawing.Drawing2D;
using SYLAREL.Resource;
using SYLAREL.Core;

namespace SYLAREL.Graph 
{
    /// <summary>
    /// 画像入出力
    /// </summary>
    public sealed class ImageIO
    {
        //概要：サムネイルとはExploreのファイルを大アイコン表示した時に画像の一部が並んで見えるやつ

        /// <summary>
        /// 画像のリサイズファイルを作成し、一時ファイルパスを返します
        /// </summary>
        /// <param name="imageFilePath">画像ファイルパス</param>
        /// <param name="width">イメージ幅</param>
        /// <returns>リサイズした画像の一時ファイルパス</returns>
        public static string SaveResizeImage(string imageFilePath, int width)
        {
            // Passing height 0 makes ImageResize scale by width and keep the aspect ratio.
            // Placeholder images for missing or unsupported files are saved the same way.
            Bitmap bitmap = ImageResize(imageFilePath, width, 0);
            // A GUID in "N" format (32 hex digits, no hyphens) gives each call its own file name,
            // so earlier files are not overwritten; nothing here deletes them.
            string saveTempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            bitmap.Save(saveTempPath, ImageFormat.Jpeg);
            return saveTempPath;
        }

        /// <summary>
        /// 画像リサイズＢｉｔｍａｐイメージを返却します
        /// </summary>
        /// <param name="imagePath">ファイルパス</param>
        /// <param name="width">リサイズする幅</param>
        /// <param name="height">リサイズする高さ</param>
        public static Bitmap ImageResize(string imagePath, int width, int height)
        {
            // These checks run before any file is opened, so callers get an image rather than an
            // exception in these two cases.
            if (File.Exists(imagePath) == false) return ResourceImage.NoFile;
            if (IsImage(imagePath) == false) return ResourceImage.NotSupport;

            FileStream fileStream = null;
            try
            {
                // Image.FromStream needs its stream open for the image's lifetime, which is why a
                // separate Bitmap is returned below rather than reccordImage itself.
                fileStream = new FileStream(imagePath, FileMode.Open, FileAccess.Read);
                using (System.Drawing.Image reccordImage = System.Drawing.Image.FromStream(fileStream))
                {
                    int resizeWidth = 0;
                    int resizeHeight = 0;

                    // Integer arithmetic truncates. For example, a 400x300 image with width 200
                    // and height 0 gives 200 x (300*200/400) = 200x150.
                    if (width != 0 && height == 0)
                    {
                        resizeWidth = width;
                        resizeHeight = (reccordImage.Height * width) / reccordImage.Width;
                    }
                    else if (width == 0 && height != 0)
                    {
                        // With only a height given, the width is scaled: height 150 on a 400x300
                        // image gives (400*150/300) = 200 wide.
                        resizeWidth = (reccordImage.Width * height) / reccordImage.Height;
                        resizeHeight = height;
                    }
                    else
                    {
                        // When both sizes are zero or both are nonzero, the requested sizes are
                        // ignored and the original size is kept.
                        resizeWidth = reccordImage.Width;
                        resizeHeight = reccordImage.Height;
                    }

                    // Images are only ever shrunk. Width 800 on a 400x300 image gives 800x600,
                    // which fails this test, so the image comes back at its original 400x300.
                    if (reccordImage.Width > resizeWidth || reccordImage.Height > resizeHeight)
                    {
                        Bitmap recordBitmap = new Bitmap(resizeWidth, resizeHeight);
                        using (Graphics recordGraphics = Graphics.FromImage(recordBitmap))
                        {
                            recordGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            recordGraphics.DrawImage(reccordImage, 0, 0, resizeWidth, resizeHeight);
                        }

                        return recordBitmap;
                    }
                    else
                    {
                        // Copying into a new Bitmap detaches the result from the stream that the
                        // finally block closes.
                        return new Bitmap(reccordImage);
                    }
                }
            }
            catch (OutOfMemoryException outOfMemory)
            {
                // GDI+ reports unreadable or unsupported image data as OutOfMemoryException, so it
                // is rethrown as a format error carrying the path.
                throw new SylarelException(CoreResourceMessageKey.CoreMessage_FileMissingFormat, outOfMemory, imagePath);
            }
            finally
            {
                // fileStream is still null if the FileStream constructor threw.
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// 画像を変数化します
        /// </summary>
        /// <param name="imagePath">保存ファイルのフルパス</param>
        /// <param name="width">取り込む画像の幅</param>
        /// <param name="height">取り込む画像の高さ</param>
        /// <returns>画像イメージ</returns>
        public static Image ToImage(string imagePath, int width, int height)
        {
            if (File.Exists(imagePath) == false) return ResourceImage.NoFile;
            if (IsImage(imagePath) == false) return ResourceImage.NotSupport;

            // The stream is opened outside the try, so if this constructor throws, the finally
            // block is never reached.
            FileStream fileStream = new FileStream(imagePath, FileMode.Open, FileAccess.Read);
            try
            {
                using (Bitmap source = new Bitmap(fileStream))
                {
                    // The result is always exactly width x height, so a 400x300 source asked for
                    // at 100x100 is stretched. A zero or negative size makes the Bitmap
                    // constructor throw, and that exception is not caught here.
                    Bitmap bitmap = new Bitmap(width, height);
                    using (Graphics graph = Graphics.FromImage(bitmap))
                    {
                        graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graph.DrawImage(source, 0, 0, width, height);
                    }

                    return bitmap;
                }
            }
            catch (OutOfMemoryException outOfMemory)
            {
                throw new SylarelException(CoreResourceMessageKey.CoreMessage_FileMissingFormat, outOfMemory, imagePath);
            }
            finally
            {
                // Closing the stream here leaves the returned bitmap usable, because its pixels
                // were drawn into a separate Bitmap.
                fileStream.Close();
            }
        }

        /// <summary>
        /// 画像サムネイル作成
        /// </summary>
        /// <param name="sourceFile">ソースファイル</param>
        /// <returns>Bitmap</returns>
        public static Bitmap CreateImageThumbnail(string sourceFile)
        {
            // The default thumbnail height is 50 pixels.
            return CreateImageThumbnail(sourceFile, 50);
        }

        /// <summary>
        /// 画像サムネイル作成
        /// </summary>
        /// <param name="sourceFile">ソースファイル</param>
        /// <param name="height">高さ</param>
        /// <returns>Bitmap</returns>
        public static Bitmap CreateImageThumbnail(string sourceFile, int height)
        {
            try
            {
                // There is no existence or extension check here, so a missing file throws
                // FileNotFoundException instead of returning a placeholder.
                using (Image source = Image.FromFile(sourceFile))
                {
                    // For example, a 400x300 source at height 50 gives 20000/300 = 66 wide after
                    // truncation. A height larger than the source enlarges the image.
                    int width = (source.Width * height) / source.Height;

                    Bitmap destination = new Bitmap(width, height);
                    using (Graphics graph = Graphics.FromImage(destination))
                    {
                        graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graph.DrawImage(source, 0, 0, width, height);
                    }

                    return destination;
                }
            }
            catch (OutOfMemoryException outOfMemory)
            {
                throw new SylarelException(CoreResourceMessageKey.CoreMessage_FileMissingFormat, outOfMemory, sourceFile);
            }
        }

        /// <summary>
        /// ファイルが画像(BMP;GIF;JPEG;JPG;TIFF;ICON)かを拡張子で検証します
        /// </summary>
        /// <param name="filePath">検証したいファイルのフルパス</param>
        /// <returns>ファイルが画像(BMP;GIF;JPEG;JPG;TIFF;ICON)ではないと判断した場合は「false」を返却します</returns>
        public static bool IsImage(string filePath)
        {
            // The extension keeps its leading dot. A path with no extension yields an empty
            // string, which matches nothing, so the result is false.
            string fileExtension = Path.GetExtension(filePath);

            System.Collections.Generic.List<string> imageExtension = new System.Collections.Generic.List<string>();
            imageExtension.Add(".BMP");
            imageExtension.Add(".GIF");
            imageExtension.Add(".JPEG");
            imageExtension.Add(".JPG");
            imageExtension.Add(".TIFF");
            imageExtension.Add(".TIF");
            imageExtension.Add(".ICON");
            imageExtension.Add(".ICO");

            // Upper-casing makes the match case-insensitive, so ".jpg" and ".JPG" are both
            // accepted.
            return imageExtension.Contains(fileExtension.ToUpper());
        }
    }
}
