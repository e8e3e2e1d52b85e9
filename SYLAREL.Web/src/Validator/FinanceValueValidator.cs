/*
 * Validates money-style values: an optional leading backslash or dollar sign followed by a signed
 * integer or a decimal, with error text from a resource message.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    public class FinanceValueValidator : RegularExpressionValidatorBase
    {
        #region 方法
        public FinanceValueValidator()
            : base()
        {
        }
        #endregion

        #region 事件
        protected override void OnLoad(EventArgs e)
        {
            // Set on every load, replacing markup; it accepts for example $12.50, -3 and 0.5, and
            // rejects 12.5. or abc.
            ValidationExpression ="^(((\\\\|\\$)?(0|-?[1-9]\\d*|-?(0|[1-9]\\d*)\\.\\d+))|((\\\\|\\$)?(0|-?[1-9]\\d*|-?(0|[1-9]\\d*)\\d+)))$";
            base.OnLoad(e);
        }
        #endregion
        #region 方法
        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0007);
        }
        #endregion
    }
}
