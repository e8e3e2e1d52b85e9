/*
 * Generates a random five-digit number, draws it in blue on a 36x16 image, and saves it as
 * ImageChecksum.jpg in a folder resolved through the current ASP.NET request. After
 * CreateImageChecksum returns, CurrentChecksum holds the drawn number and ImageUrl the relative
 * path for the page; both are empty before the first call.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Security.Cryptography;
using System.Web;

namespace SYLAREL.Security
{
    /// <summary>
    /// 画像チェックサム
    /// 画像認証を行う場合のチェックのために、チェックサムの文字列が記された画像ファイルを作成します
    /// </summary>
    public class ImageChecksum
    {
        public string ImageUrl { get { return imageUrl_; } }

        public string CurrentChecksum { get { return currentChecksum_; } }

        //保存されている画像
        private string imageUrl_ = string.Empty;
        //関連付けられているチェックサム文字列
        private string currentChecksum_ = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageChecksum()
        {
        }

        /// <summary>
        /// チェックサムの文字列が記された画像ファイルを作成します
        /// </summary>
        public void CreateImageChecksum(string savePath)
        {
            using (Bitmap bmp = new Bitmap(36, 16, PixelFormat.Format32bppArgb))
            {

                Graphics graph = Graphics.FromImage(bmp);
                graph.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 66, 16));
                Font font = new Font("Times New Roman", 10);
                RectangleF rect = new RectangleF(0, 0, 66, 16);

                byte[] randomBytes = new byte[4];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(randomBytes);
                }
                // The remainder mod 12345 lies in 0..12344, so the checksum always falls between
                // 30000 and 42344.
                int checksum = 30000 + (int)(BitConverter.ToUInt32(randomBytes, 0) % 12345);

                currentChecksum_ = checksum.ToString();

                graph.FillRectangle(new SolidBrush(Color.BurlyWood), rect);
                graph.DrawString(currentChecksum_, font, new SolidBrush(Color.Blue), rect);

                // The URL is built by plain concatenation, so savePath must end with a separator.
                // Every call writes the same file name, replacing the previous image.
                imageUrl_ = savePath + "ImageChecksum.jpg";
                // Server.MapPath needs HttpContext.Current, so this works only during a web
                // request.
                string savedImage = Path.Combine(HttpContext.Current.Server.MapPath(savePath), "ImageChecksum.jpg");

                bmp.Save(savedImage, ImageFormat.Jpeg);
            }
        }
    }
}
