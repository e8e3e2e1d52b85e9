/*
 * Checks the captcha from end to end. The handler file is read through
 * VerifyCodeVirtualPathProvider, and its WebHandler directive names the handler class, which is
 * created by reflection. That handler then serves an image on a TestRequest whose session is
 * shared with a posted page. Serving stores the code under VerifyCodeTextBox.VerifyCodeSessionKey,
 * and PostCode runs a form holding a VerifyCodeTextBox and a ValidatorButton over that same
 * session. So every check here must serve an image before it posts a code.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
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
            string ashx;
            // The .ashx text comes from the virtual path provider, not from disk, so this read
            // shows the provider serves the directive.
            using (Stream stream = new VerifyCodeVirtualPathProvider().GetFile("~/VirDir/VerifyImage.ashx").Open())
                ashx = new StreamReader(stream).ReadToEnd();
            // Group 1 is the directive's Class attribute; with no match the value is empty and
            // GetType with throwOnError true throws, failing the test.
            string handlerClass = Regex.Match(ashx, "<%@\\s*WebHandler .*Class=\"([^\"]+)\"").Groups[1].Value;
            IHttpHandler handler = (IHttpHandler)Activator.CreateInstance(typeof(VerifyCodeTextBox).Assembly.GetType(handlerClass, true));
            // One session stands for one visitor across the image request and the posts.
            IHttpSessionState session = TestRequest.NewSession();
            TestRequest imageRequest = ServeImage(handler, session);

            Assert.Equal("image/png", imageRequest.Headers["Content-Type"]);
            // The session is attached with WithSession, so the response is not expected to issue a
            // cookie of its own.
            Assert.Null(imageRequest.Headers["Set-Cookie"]);
            string code = (string)session[VerifyCodeTextBox.VerifyCodeSessionKey];
            Assert.Matches("^[A-Z0-9]{4}$", code);
            // Writing the response left Body positioned at its end; Bitmap must decode from the
            // start.
            imageRequest.Body.Position = 0;
            using (Bitmap image = new Bitmap(imageRequest.Body))
            {
                // More than 50 pixels darker than brightness 0.4 means characters were drawn, not
                // a blank or evenly light image.
                int dark = 0;
                for (int x = 0; x < image.Width; x++)
                    for (int y = 0; y < image.Height; y++)
                        if (image.GetPixel(x, y).GetBrightness() < 0.4) dark++;
                Assert.True(dark > 50, "no code drawn");
            }

            // The lower-cased code is accepted, so the comparison ignores case.
            Assert.True(PostCode(code.ToLower(), session));
            // A new image replaces the stored code, so the wrong guess below is checked against a
            // fresh code.
            ServeImage(handler, session);
            code = (string)session[VerifyCodeTextBox.VerifyCodeSessionKey];
            // AAAA unless the code is AAAA, so the posted value always differs from it.
            Assert.False(PostCode(code == "AAAA" ? "BBBB" : "AAAA", session));
        }

        [Fact]
        public void AnImagesCodeAnswersOneCheckOnly()
        {
            IHttpSessionState session = TestRequest.NewSession();
            ServeImage(new VerifyImageHandler(), session);
            string code = (string)session[VerifyCodeTextBox.VerifyCodeSessionKey];

            Assert.True(PostCode(code, session));
            // The same code posted again fails, so the first check uses the code up.
            Assert.False(PostCode(code, session));
        }

        [Fact]
        public void EachOpeningOfTheHandlerFileReadsItWhole()
        {
            // The constructor sets HttpContext.Current, giving GetFile a current request.
            new TestRequest("/VirDir/VerifyImage.ashx");
            VirtualFile file = new VerifyCodeVirtualPathProvider().GetFile("~/VirDir/VerifyImage.ashx");
            string first, second;
            using (Stream stream = file.Open())
                first = new StreamReader(stream).ReadToEnd();
            using (Stream stream = file.Open())
                second = new StreamReader(stream).ReadToEnd();

            Assert.Contains("WebHandler", first);
            // Both opens of one VirtualFile give the full text, not a stream already read to its
            // end.
            Assert.Equal(first, second);
        }

        /// <summary>Serves ~/VirDir/VerifyImage.ashx with its handler to the visitor of the session.</summary>
        private static TestRequest ServeImage(IHttpHandler handler, IHttpSessionState session)
        {
            TestRequest imageRequest = new TestRequest("/VirDir/VerifyImage.ashx").WithSession(session);
            handler.ProcessRequest(imageRequest.Context);
            // Flush passes the buffered response to SendResponseFromMemory and the header
            // overrides, which fill Body and Headers.
            imageRequest.Context.Response.Flush();
            return imageRequest;
        }

        private static bool PostCode(string typed, IHttpSessionState session)
        {
            // %24 is an encoded '$', so the typed code goes to Code$TextBoxVerifyCode_Code;
            // Send=Send with an empty __EVENTTARGET makes the button the poster.
            TestRequest.FormPage page = TestRequest.RunPage(form =>
            {
                form.Controls.Add(new VerifyCodeTextBox { ID = "Code" });
                form.Controls.Add(new ValidatorButton { ID = "Send", Text = "Send" });
            }, "Code%24TextBoxVerifyCode_Code=" + typed + "&Send=Send&__EVENTTARGET=", null, session);
            // Without a postback no validation runs and PostedValid stays false, which would look
            // like a refused code.
            Assert.True(page.IsPostBack);
            return page.PostedValid;
        }
    }
}
