using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using SYLAREL.Web.Controls;
using Xunit;

namespace Tests.Web
{
    /// <summary>The captcha: ~/VirDir/VerifyImage.ashx and the VerifyCodeTextBox that checks its code.</summary>
    public class CaptchaTests
    {
        [Fact]
        public void TheServedImageShowsACodeTheTextBoxAcceptsAndAnotherIsRefused()
        {
            TestRequest imageRequest = new TestRequest("/VirDir/VerifyImage.ashx");
            string ashx;
            using (Stream stream = new VerifyCodeVirtualPathProvider().GetFile("~/VirDir/VerifyImage.ashx").Open())
                ashx = new StreamReader(stream).ReadToEnd();
            string handlerClass = Regex.Match(ashx, "<%@\\s*WebHandler .*Class=\"([^\"]+)\"").Groups[1].Value;
            IHttpHandler handler = (IHttpHandler)Activator.CreateInstance(typeof(VerifyCodeTextBox).Assembly.GetType(handlerClass, true));
            handler.ProcessRequest(imageRequest.Context);
            imageRequest.Context.Response.Flush();

            Assert.Equal("image/png", imageRequest.Headers["Content-Type"]);
            string code = Regex.Match(imageRequest.Headers["Set-Cookie"], "^CheckCode=([A-Z0-9]{4});").Groups[1].Value;
            Assert.NotEqual("", code);
            imageRequest.Body.Position = 0;
            using (Bitmap image = new Bitmap(imageRequest.Body))
            {
                int dark = 0;
                for (int x = 0; x < image.Width; x++)
                    for (int y = 0; y < image.Height; y++)
                        if (image.GetPixel(x, y).GetBrightness() < 0.4) dark++;
                Assert.True(dark > 50, "no code drawn");
            }

            Assert.True(PostCode(code.ToLower(), code));
            Assert.False(PostCode(code == "AAAA" ? "BBBB" : "AAAA", code));
        }

        private static bool PostCode(string typed, string cookieCode)
        {
            TestRequest.FormPage page = TestRequest.RunPage(form =>
            {
                form.Controls.Add(new VerifyCodeTextBox { ID = "Code" });
                form.Controls.Add(new ValidatorButton { ID = "Send", Text = "Send" });
            }, "Code%24TextBoxVerifyCode_Code=" + typed + "&Send=Send&__EVENTTARGET=", VerifyCodeTextBox.VerifyCodeCookieName + "=" + cookieCode);
            Assert.True(page.IsPostBack);
            return page.PostedValid;
        }
    }
}
