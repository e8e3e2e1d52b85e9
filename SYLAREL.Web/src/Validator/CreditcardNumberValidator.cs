/*
 * Accepts only a run of 14 to 19 digits, set as the pattern in OnLoad, and gives the V0003
 * resource text as its error message.
 */
using System;
using System.Web.UI.WebControls;
using SYLAREL.Core;

namespace SYLAREL.Web.Validator
{
    public class CreditcardNumberValidator : RegularExpressionValidatorBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CreditcardNumberValidator()
            : base()
        { }

        /// <summary>
        /// クレジットカード番号のの正規表現のチェック
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnLoad(EventArgs e)
        {
            // Spaces, hyphens and any other non-digit fail, and so do shorter or longer runs.
            ValidationExpression = @"^([0-9]{14,19})$";
            base.OnLoad(e);
        }
        #region overrides
        /// <summary>
        /// クレジットカード番号存在チェック
        /// </summary>
        /// <returns>存在チェックの結果</returns>
        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0003);
        }
        #endregion
    }
}
