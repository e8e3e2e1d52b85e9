/*
 * Serves a CAPTCHA-style image. ProcessRequest makes a random four-character code, stores it in
 * the session under VerifyCodeTextBox.VerifyCodeSessionKey, replacing any earlier one, and writes
 * a no-cache PNG of it. The Random instance is shared by all requests and is locked while used.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.SessionState;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// 確認コードの画像（~/VirDir/VerifyImage.ashx）
    /// 確認コードを作り、VerifyCodeTextBoxが検証するセッションに入れてから、その画像を返す
    /// </summary>
    public class VerifyImageHandler : IHttpHandler, IRequiresSessionState
    {
        #region Declarations
        /// <summary>
        /// 32 characters without I, O, 0 or 1, giving 32^4 = 1,048,576 possible codes.
        /// </summary>
        private const string CodeChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        private const int CodeLength = 4;
        private static readonly Random random_ = new Random();
        #endregion

        public bool IsReusable
        {
            // One instance may serve many requests; it holds only static state.
            get { return true; }
        }

        /// <summary>
        /// 確認コードの画像を出力する
        /// </summary>
        /// <param name="context">HTTPコンテキスト</param>
        public void ProcessRequest(HttpContext context)
        {
            string code = CreateCode();

            context.Session[VerifyCodeTextBox.VerifyCodeSessionKey] = code;
            // No caching, so every request for the image gets a fresh code.
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            context.Response.ContentType = "image/png";

            byte[] image = DrawCode(code);
            context.Response.OutputStream.Write(image, 0, image.Length);
        }

        private static string CreateCode()
        {
            char[] code = new char[CodeLength];
            // System.Random is not thread-safe, and this one is shared across concurrent requests.
            lock (random_)
            {
                for (int i = 0; i < code.Length; i++)
                {
                    code[i] = CodeChars[random_.Next(CodeChars.Length)];
                }
            }
            return new string(code);
        }

        /// <summary>
        /// 確認コードを邪魔線の上に描いたPNG画像
        /// </summary>
        private static byte[] DrawCode(string code)
        {
            // The image is 4 × 22 + 10 = 98 pixels wide by 36 high, and the letters start at x =
            // 5, 27, 49, 71.
            using (Bitmap bitmap = new Bitmap(CodeLength * 22 + 10, 36))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 22, FontStyle.Bold, GraphicsUnit.Pixel))
            using (MemoryStream stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                lock (random_)
                {
                    // Six random silver lines are drawn before the letters, so the text sits on
                    // top.
                    for (int i = 0; i < 6; i++)
                    {
                        graphics.DrawLine(Pens.Silver, random_.Next(bitmap.Width), random_.Next(bitmap.Height), random_.Next(bitmap.Width), random_.Next(bitmap.Height));
                    }
                }
                for (int i = 0; i < code.Length; i++)
                {
                    // Odd positions drop 4 pixels (y = 7 instead of 3), so the letters alternate
                    // in height.
                    graphics.DrawString(code[i].ToString(), font, Brushes.DarkBlue, 5 + i * 22, 3 + (i % 2) * 4);
                }
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
