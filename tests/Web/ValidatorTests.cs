/*
 * Checks the validators by building a form page with two text boxes, the validator and a
 * ValidatorButton, then posting values through TestRequest.RunPage. The theory uses Create to turn
 * a rule name into a configured validator, posts the row's value as Box, and compares PostedValid
 * and the validator's Text with the expected message. The two facts post nothing and check only
 * the rendered HTML: one checks where a refused ValidatorTextBox puts its error, the other checks
 * that a first showing has no error text.
 */
using System.Web;
using BaseValidator = System.Web.UI.WebControls.BaseValidator;
using SYLAREL.Web.Controls;
using SYLAREL.Web.Validator;
using Xunit;

namespace Tests.Web
{
    /// <summary>
    /// The validators' rules, each through a posted page: a text box, the validator set up as the
    /// pages set it up, and a ValidatorButton that is clicked.
    /// </summary>
    public class ValidatorTests
    {
        /// <summary>
        /// Each row gives a rule name, the posted text and the expected message, where null means
        /// the page must be valid; for example "a" under RangeString is one character, below the
        /// minimum of 2 set in Create, so it is refused.
        /// </summary>
        [Theory]
        [InlineData("Required", "", "This field is required.")]
        [InlineData("Required", "x", null)]
        [InlineData("RangeString", "a", "Enter 2 to 120 characters.")]
        [InlineData("RangeString", "ab", null)]
        [InlineData("RangeStringUpTo10", "12345678901", "Enter at most 10 characters.")]
        [InlineData("RangeStringUpTo10", "", null)]
        [InlineData("RangeFigure", "0", "Enter a number from 1 to 100.")]
        [InlineData("RangeFigure", "abc", "Enter a number from 1 to 100.")]
        [InlineData("RangeFigure", "100", null)]
        [InlineData("TimeFormat", "09:05", null)]
        [InlineData("TimeFormat", "9:05", "Enter a time as HH:MM.")]
        [InlineData("TimeFormat", "24:00", "Enter a time as HH:MM.")]
        [InlineData("RangeTimeFormat", "09:30/60", null)]
        [InlineData("RangeTimeFormat", "0930", "Enter a time and length as HH:MM/minutes.")]
        [InlineData("Email", "taro@example.co.jp", null)]
        [InlineData("Email", "taro.yamada@example.co.jp", null)]
        [InlineData("Email", "taro+news@example.com", null)]
        [InlineData("Email", "taro@example", "Enter a valid e-mail address.")]
        [InlineData("ZipcodeJapan", "1234567", null)]
        [InlineData("ZipcodeJapan", "123-4567", "Enter a zip code of 7 digits.")]
        [InlineData("ComplexString", "abc123", null)]
        [InlineData("ComplexString", "abcdef", "Enter 3 to 10 letters and digits, using both.")]
        [InlineData("ComplexString", "123456", "Enter 3 to 10 letters and digits, using both.")]
        [InlineData("ComplexString", "a1", "Enter 3 to 10 letters and digits, using both.")]
        [InlineData("Compare", "secret1", null)]
        [InlineData("Compare", "secret2", "The confirmation password is not correct.")]
        [InlineData("CharType", "カタカナ", null)]
        [InlineData("CharType", "ひらがな", "Enter full-width katakana only.")]
        [InlineData("FinanceValue", "5", null)]
        [InlineData("FinanceValue", "-12.50", null)]
        [InlineData("FinanceValue", "12.5.0", "Enter an amount of money.")]
        [InlineData("CreditcardNumber", "4111111111111111", null)]
        [InlineData("CreditcardNumber", "4111-1111-1111-1111", "Enter a card number of 14 to 19 digits.")]
        [InlineData("Figure", "10", null)]
        [InlineData("Figure", "0", "Enter a whole number other than 0 that is not negative.")]
        [InlineData("Figure", "-5", "Enter a whole number other than 0 that is not negative.")]
        [InlineData("FigureWithZeroAndMinus", "-5", null)]
        [InlineData("FigureWithZeroAndMinus", "0", null)]
        public void ARuleRefusesWhatItShouldWithItsMessage(string rule, string value, string message)
        {
            // The validator is built outside the page lambda so the test can still read its Text
            // after the post.
            BaseValidator validator = Create(rule);
            validator.ControlToValidate = "Box";
            // The value is URL-encoded so that characters such as the plus in taro+news and the
            // katakana reach Box unchanged, since a raw plus would decode as a space.
            TestRequest.FormPage page = TestRequest.RunPage(form =>
            {
                form.Controls.Add(new TextBox { ID = "Box" });
                // Box2 is added for every rule and always posted as secret1, but only the Compare
                // rule reads it: "secret1" in Box matches and "secret2" does not.
                form.Controls.Add(new TextBox { ID = "Box2" });
                form.Controls.Add(validator);
                form.Controls.Add(new ValidatorButton { ID = "Send", Text = "Send" });
            }, "Box=" + HttpUtility.UrlEncode(value) + "&Box2=secret1&Send=Send&__EVENTTARGET=");

            // Validity must agree with whether a message is expected, and Text is compared only
            // for rows that name a message.
            Assert.Equal(message == null, page.PostedValid);
            if (!string.IsNullOrEmpty(message))
                Assert.Equal(message, validator.Text);
        }

        [Fact]
        public void ARefusedValidatorTextBoxLeavesItsContainerWhole()
        {
            string html = TestRequest.RunPage(form =>
            {
                System.Web.UI.WebControls.Panel panel = new System.Web.UI.WebControls.Panel { ID = "Count" };
                ValidatorTextBox box = new ValidatorTextBox { ID = "Box", IsRequired = true };
                // StartValidate runs with no posted value, so the required box is empty and
                // renders its required message.
                box.StartValidate();
                panel.Controls.Add(box);
                form.Controls.Add(panel);
            }).Html;

            // The pattern requires the input, a br and the error span all to sit inside the Count
            // div before it closes.
            Assert.Matches("<div id=\"Count\">\\s*<input [^>]*id=\"Box\"[^<]*<br[^<]*(</br>)?<span [^>]*>This field is required.</span>\\s*</div>", html);
        }

        [Fact]
        public void AFormWithATimeCycleShowsNoErrorBeforeItIsSent()
        {
            // No post body is given, so this is the page's first showing and the required
            // validator must not print its message yet.
            TestRequest.FormPage page = TestRequest.RunPage(form =>
            {
                form.Controls.Add(new TimeCycle { ID = "TimeCycle1" });
                form.Controls.Add(new TextBox { ID = "Box" });
                form.Controls.Add(new RequiredFieldValidator { ControlToValidate = "Box" });
            });

            // The TimeCycle's ID appears inside this string, so this checks that the TimeCycle
            // rendered at all.
            Assert.Contains("MonthSelectTimeCycle1", page.Html);
            Assert.DoesNotContain("This field is required.", page.Html);
        }

        /// <summary>
        /// Unknown names reach the default, which is how "FigureWithZeroAndMinus" gets a
        /// FigureValidator that allows zero and negatives.
        /// </summary>
        private static BaseValidator Create(string rule)
        {
            switch (rule)
            {
                case "Required": return new RequiredFieldValidator();
                // The questionnaire's answer box takes 2 to 120 characters.
                case "RangeString": return new RangeStringValidator { MinimumValue = 2, MaximumValue = 120 };
                // A minimum of 0 lets the empty string pass, while 11 characters exceed the
                // maximum of 10.
                case "RangeStringUpTo10": return new RangeStringValidator { MinimumValue = 0, MaximumValue = 10 };
                // The bounds are given as strings, and non-numeric input such as "abc" gets the
                // same message as an out-of-range number.
                case "RangeFigure": return new RangeFigureValidator { MinimumValue = "1", MaximumValue = "100" };
                case "TimeFormat": return new TimeFormatValidator();
                case "RangeTimeFormat": return new RangeTimeFormatValidator();
                case "Email": return new EmailValidator();
                case "ZipcodeJapan": return new ZipcodeJapanValidator();
                case "ComplexString": return new ComplexStringValidator();
                case "Compare": return new CompareStringValidator { ControlToCompare = "Box2" };
                case "CharType": return new CharTypeValidator();
                case "FinanceValue": return new FinanceValueValidator();
                case "CreditcardNumber": return new CreditcardNumberValidator();
                case "Figure": return new FigureValidator();
                default: return new FigureValidator { EnableZero = true, EnableMinus = true };
            }
        }
    }
}
