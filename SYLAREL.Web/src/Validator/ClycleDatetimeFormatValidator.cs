/*
 * Regular expression validator for values made of four slash-separated numeric groups, with its
 * error text taken from a resource message.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    public class ClycleDatetimeFormatValidator : RegularExpressionValidatorBase
    {
        #region 方法
        public ClycleDatetimeFormatValidator()
            : base()
        {
        }
        #endregion

        #region 事件
        protected override void OnLoad(EventArgs e)
        {
            // Set on every load, replacing any expression given in markup; for example 1/2/3/4
            // matches.
            ValidationExpression = "(0|-?[1-9]){1,2}[/](0|-?[1-9]){1,2}[/](0|-?[1-4]){1,1}[/](0|-?[1-9]){1,1}";
            base.OnLoad(e);
        }
        #endregion
        #region 方法
        public override string SetErrorMessage()
        {
            // Resource key V0011 supplies the error text.
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0011);
        }
        #endregion
    }
}
