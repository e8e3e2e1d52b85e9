/*
 * Validator that lets through only full-width katakana. OnLoad sets ValidationExpression from
 * ValidateCharType before the base OnLoad runs, and SetErrorMessage supplies the V0020 resource
 * text. ValidateCharType is a plain field, not view state, and the enum has one member, so the
 * katakana pattern is the only one ever set.
 */
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using SYLAREL.Core;

namespace SYLAREL.Web.Validator
{
    public class CharTypeValidator : RegularExpressionValidatorBase
    {
        #region Internal Enum Member

        public enum CharType
        {
            /// <summary>
            /// 全角カタカナ
            /// </summary>
            EmSizeKatakana,
        }

        #endregion

        #region Private Member Variables
        // 全角カタカナだけかどうか
        private CharType charType_ = CharType.EmSizeKatakana;
        #endregion

        #region Public Member Variables

        [Browsable(true)]
        [Category("Sylarel")]
        [Description("マイナスがいいか")]
        [DefaultValue("false")]
        public CharType ValidateCharType
        {
            // Backed by a plain field, so a value set in code lasts only for the current request.
            get { return charType_; }
            set { charType_ = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CharTypeValidator()
            : base()
        { }

        /// <summary>
        /// 全角カタカナの正規表現のチェック
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnLoad(EventArgs e)
        {
            if (ValidateCharType == CharType.EmSizeKatakana)
            {
                // The pattern ends in "*" and so also accepts an empty string.
                ValidationExpression = @"^[ァ-タダ-ヶ]*$";
            }
            // Runs after the expression is set, so the base class sees the final pattern.
            base.OnLoad(e);
        }

        #region overrides
        /// <summary>
        /// 文字種チェックのエラーメッセージ
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0020);
        }
        #endregion
    }
}
