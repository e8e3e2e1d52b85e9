using SYLAREL.Web.Controls;
using Xunit;

namespace Tests.Web
{
    /// <summary>The site's input and link controls as a page renders them and posts them back.</summary>
    public class ControlTests
    {
        [Fact]
        public void AnAnnotatedTextBoxKeepsWhatTheUserTyped()
        {
            TestRequest.FormPage page = TestRequest.RunPage(form =>
                form.Controls.Add(new TextBox { ID = "Box", Annotation = "Your name" }), "Box=Taro&__EVENTTARGET=");

            Assert.Contains("value=\"Taro\"", page.Html);
            Assert.DoesNotContain("color:Gray", page.Html);
        }
    }
}
