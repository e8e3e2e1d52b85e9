/*
 * Server-side date check with the V0014 message that accepts any text DateTime.Parse can read
 * under the current culture.
 */
using System;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    public class DateValidator : CustomValidatorBase
    {
        #region Constractor Function

        /// <summary>
        /// 構造関数
        /// </summary>
        public DateValidator()
        {
        }
        #endregion

        #region Event Handler

        protected override void OnLoad(EventArgs e)
        {
            this.Display = ValidatorDisplay.Dynamic;
            base.OnLoad(e);
        }

        /// <summary>
        /// This replaces the base check, so ServerValidate handlers are not raised; any parse
        /// exception, including the one for null, is reported as invalid.
        /// </summary>
        protected override bool OnServerValidate(string value)
        {
            try
            {
                DateTime.Parse(value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0014);
        }
    }
}
