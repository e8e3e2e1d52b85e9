/*
 * Validates alphanumeric strings whose length lies between MinLength and MaxLength and that are
 * neither all digits nor all letters. The expression is built from these lengths when the control
 * loads.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace SYLAREL.Web.Validator
{
    /// <summary>
    /// 複雑文字列Validatorクラス
    /// [A-_Z,a-z,0-9]+かつ[a-z,A-Z,0-9]+
    /// </summary>
    [DefaultProperty("ContorlToValidate")]
    public class ComplexStringValidator : RegularExpressionValidatorBase
    {
        #region フィールド
        /// <summary>
        /// Default bounds of 3 to 10 characters, used until the properties are set.
        /// </summary>
        private int minLength_ = 3;
        private int maxLength_ = 10;
        #endregion

        #region プロパティ初期化
        /// <summary>
        /// 最小長さプロパティ
        /// </summary>
        [Browsable(true)]
        [Description("文字列の最小長さ")]
        [Category("Sylarel")]
        public int MinLength
        {
            get { return minLength_; }
            set { minLength_ = value; }
        }

        /// <summary>
        /// 最大長さプロパティ
        /// </summary>
        [Category("Sylarel")]
        [Browsable(true)]
        [Description("文字列の最大長さ")]
        public int MaxLength
        {
            get { return maxLength_; }
            set { maxLength_ = value; }
        }
        #endregion

        #region　方法
        protected override void OnLoad(EventArgs e)
        {
            // Built on each load from the current lengths, so MinLength and MaxLength must be set
            // before OnLoad. The lookaheads reject strings made only of digits or only of letters,
            // so with 3 and 10, abc1 passes while abcd, 1234 and ab fail.
            this.ValidationExpression = "(?!^[0-9]*$)(?!^[a-zA-Z]*$)^([a-zA-Z0-9]{"+MinLength.ToString()+","+MaxLength.ToString()+"})$";
            base.OnLoad(e);
        }
        #endregion

        #region 方法
        public override string SetErrorMessage()
        {
            // The two lengths fill the resource message's placeholders in min, max order.
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0026, new string[] { this.MinLength.ToString(), this.MaxLength.ToString() });
        }
        #endregion
    }
}
