/*
 * Regular-expression check for a time followed by a slash and a number, reported with the V0012
 * message.
 */
using System;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    /// <summary>
    /// 時間帯検証
    /// </summary>
    public class RangeTimeFormatValidator : RegularExpressionValidatorBase
    {
        public RangeTimeFormatValidator()
        {
        }
        protected override void OnLoad(EventArgs e)
        {
            // Two digits, colon, two digits, slash, then one to four digits: 09:30/15 passes,
            // while 9:30/15 does not.
            this.ValidationExpression = @"[0-9]{2,2}[:][0-9]{2}[/][0-9]{1,4}";
            base.OnLoad(e);
        }

        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0012);
        }
    }
}
