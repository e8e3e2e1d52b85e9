/*
 * Validator that adds only the V0023 error message to CustomValidatorBase.
 */
using System.Web.UI.WebControls;
using SYLAREL.Core;
using SYLAREL.Web.Controls;

namespace SYLAREL.Web.Validator
{
    public class VerifyCodeValidator : CustomValidatorBase
    {
        /// <summary> 
        /// コンストラクタです。
        /// </summary> 
        public VerifyCodeValidator()
            : base()
        { }

        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0023);
        }
    }
}
