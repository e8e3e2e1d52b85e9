/*
 * Base compare validator whose subclasses supply their error text through SetErrorMessage; the
 * text is applied on each load together with dynamic display.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    public abstract class CompareValidatorBase : CompareValidator
    {

        /// <summary>
        /// Subclasses return the text shown when validation fails.
        /// </summary>
        public abstract string SetErrorMessage();

        #region 方法
        public CompareValidatorBase()
            : base()
        {
        }
        #endregion

        #region 事件
        /// <summary>
        /// onloadメソッド
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLoad(EventArgs e)
        {
            // Both values are set on every load, overriding markup; SylarelPageBase later copies
            // this Text into ErrorMessage before rendering.
            Display=ValidatorDisplay.Dynamic;
            Text = SetErrorMessage();
            base.OnLoad(e);
        }
        #endregion
    }
}
