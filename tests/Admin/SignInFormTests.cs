/*
 * Builds a form like the sign-in page's and posts chosen field values into a session that holds a
 * known captcha code. It then records whether the button's Click handler ran.
 */
using System.Web.SessionState;
using SYLAREL.Web.Controls;
using SYLAREL.Web.Validator;
using Tests.Web;
using Xunit;

namespace Tests.Admin
{
    /// <summary>
    /// The sign-in form's gate, built as Admin/Default.aspx is: the button's Click (which signs in)
    /// runs only when both fields are filled and the captcha's code is the one in the image.
    /// </summary>
    public class SignInFormTests
    {
        [Theory]
        [InlineData("admin", "admin1234", "K7PQ", true)]
        [InlineData("admin", "admin1234", "AAAA", false)]
        [InlineData("admin", "admin1234", "", false)]
        [InlineData("", "admin1234", "K7PQ", false)]
        [InlineData("admin", "", "K7PQ", false)]
        public void TheButtonSignsInOnlyWithBothFieldsAndTheImagesCode(string user, string password, string code, bool clicked)
        {
            bool click = false;
            IHttpSessionState session = TestRequest.NewSession();
            // The captcha compares the posted code with this session value, so only "K7PQ" passes
            // and "AAAA" or an empty code must not.
            session[VerifyCodeTextBox.VerifyCodeSessionKey] = "K7PQ";
            // The posted keys follow the controls' IDs, with the captcha's inner box named using
            // '$' escaped as %24. ButtonLogin in the data, together with an empty __EVENTTARGET,
            // marks the button as the source of the postback.
            TestRequest.RunPage(form =>
            {
                form.Controls.Add(new TextBox { ID = "TextBoxUsername" });
                form.Controls.Add(new RequiredFieldValidator { ID = "RequiredFieldValidator1", ControlToValidate = "TextBoxUsername" });
                form.Controls.Add(new TextBox { ID = "TextBoxPassword" });
                form.Controls.Add(new RequiredFieldValidator { ID = "RequiredFieldValidator2", ControlToValidate = "TextBoxPassword" });
                form.Controls.Add(new VerifyCodeTextBox { ID = "VerifyCodeTextBox1" });
                Button button = new Button { ID = "ButtonLogin", Text = "Sign in" };
                button.Click += (sender, e) => click = true;
                form.Controls.Add(button);
            }, "TextBoxUsername=" + user + "&TextBoxPassword=" + password + "&VerifyCodeTextBox1%24TextBoxVerifyCode_VerifyCodeTextBox1=" + code
                + "&ButtonLogin=Sign+in&__EVENTTARGET=", null, session);
            // With either field empty or a wrong code, the handler must stay unset.
            Assert.Equal(clicked, click);
        }
    }
}
