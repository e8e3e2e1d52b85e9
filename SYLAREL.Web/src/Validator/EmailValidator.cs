/*
 * Checks e-mail address shape with a regular expression set in OnLoad and gives the V0005 resource
 * text as its error message.
 */
using System;
using System.Web.UI.WebControls;
using SYLAREL.Core;

namespace SYLAREL.Web.Validator
{
    public class EmailValidator : RegularExpressionValidatorBase
    {
        #region public

        /// <summary> 
        /// コンストラクタです。
        /// </summary> 
        public EmailValidator()
            : base()
        { }

        #endregion

        #region protected

        /// <summary> 
        /// メールアドレスの正規表現のチェック
        /// </summary> 
        /// <param name="e">e</param> 
        protected override void OnLoad(EventArgs e)
        {
            ValidationExpression = @"[\w\d._+-]+@[\w\d_-]+\.[\w\d._-]+";
            base.OnLoad(e);
        }
        #endregion

        #region overrides
        /// <summary> 
        /// メールアドレス存在チェック
        /// </summary> 
        /// <returns>存在チェックの結果</returns> 
        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0005);
        }
        #endregion
    }
}
