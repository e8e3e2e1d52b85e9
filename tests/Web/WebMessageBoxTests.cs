/*
 * Posts a click on a ValidatorButton whose handler calls WebMessageBox.Show, then checks that the
 * rendered page carries a script that alerts the message and sets location.href to the given page.
 */
using SYLAREL.Web.Controls;
using Xunit;

namespace Tests.Web
{
    public class WebMessageBoxTests
    {
        [Fact]
        public void AButtonsMessageIsAlertedInThePageWhichThenGoesOn()
        {
            TestRequest.FormPage page = TestRequest.RunPage(form =>
            {
                ValidatorButton save = new ValidatorButton { ID = "Save", Text = "Save" };
                save.Click += (sender, e) => WebMessageBox.Show("Saved 'it'.", "OperationResult.aspx");
                form.Controls.Add(save);
            }, "Save=Save&__EVENTTARGET=");

            // A startup script: after the page's form, so it runs once the page is shown.
            Assert.Matches("<form [^$]*<script type=\"text/javascript\">\\s*//<!\\[CDATA\\[\\s*alert\\('Saved \\\\u0027it\\\\u0027.'\\);location.href='OperationResult.aspx';", page.Html);
        }
    }
}
