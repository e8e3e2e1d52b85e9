/*
 * Validator for 24-hour times written as HH:MM, with hours 00 to 23 and minutes 00 to 59, so
 * "09:30" passes and "9:30" fails; its error text comes from a resource message.
 */
namespace SYLAREL.Web.Validator
{
    using System;

    public class TimeFormatValidator : RegularExpressionValidatorBase
    {
        public TimeFormatValidator()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.ValidationExpression = "^(0[0-9]|1[0-9]|2[0-3])([:])(0[0-9]|1[0-9]|2[0-9]|3[0-9]|4[0-9]|5[0-9])$";
            base.OnLoad(e);
        }

        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0002, new string[0]);
        }
    }
}
