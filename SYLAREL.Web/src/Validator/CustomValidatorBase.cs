/*
 * Custom validator base whose Load step sets dynamic display and takes its text from the
 * subclass's SetErrorMessage.
 */
using System;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    public abstract class CustomValidatorBase : CustomValidator
    {
        public abstract string SetErrorMessage();
        #region Constractor Function

        /// <summary>
        /// 構造関数
        /// </summary>
        public CustomValidatorBase()
        {
        }

        #endregion

        #region Event Handler

        protected override void OnLoad(EventArgs e)
        {
            this.Display = ValidatorDisplay.Dynamic;
            // The message is fetched on every load, before the base handler runs.
            this.Text = SetErrorMessage();
            base.OnLoad(e);
        }
        #endregion
    }
}
