/*
 * A validator that passes only when the checkbox named by ControlToValidate is checked. On the
 * client it uses the ValidateCheckBox function of an embedded script, and on the server it reads
 * the control's Checked value.
 */
using System;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    public class CheckBoxValidator : CustomValidatorBase
    {
        private const string EmbeddedJSResourceName = "SYLAREL.Web.Embedded.CheckBoxValidator.js";
        public CheckBoxValidator()
            : base()
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Set on every load, overriding whatever the markup gives for these three properties.
            this.EnableClientScript = true;
            this.ClientValidationFunction = "ValidateCheckBox";
            this.Display = ValidatorDisplay.Dynamic;
        }

        /// <summary>
        /// サーバーサイド検証
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override bool OnServerValidate(string value)
        {
            // CheckBox here is the System.Web.UI.WebControls type, so the SYLAREL CheckBox matches
            // too; the value argument is not used.
            CheckBox cb = FindControl(ControlToValidate) as CheckBox;
            return cb.Checked;
        }

        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0024);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            this.Page.ClientScript.RegisterClientScriptResource(this.GetType(), EmbeddedJSResourceName);

        }
    }
}
