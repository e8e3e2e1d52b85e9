/*
 * Regular-expression validator for Japanese postal codes, with its message taken from the display
 * string resources.
 */
using System;

namespace SYLAREL.Web.Validator
{
    /// <summary>
    /// 日本の郵便番号をチェックするバリデータ
    /// </summary>
    public class ZipcodeJapanValidator : RegularExpressionValidatorBase
    {
        public ZipcodeJapanValidator()
        {
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Exactly seven digits with no hyphen: "1000001" passes, "100-0001" fails. It is set
            // before the base OnLoad runs.
            ValidationExpression = @"^(\d{7})$";
            base.OnLoad(e);
        }

        /// <summary>
        /// 異常メッセージを取得する
        /// </summary>
        /// <returns></returns>
        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0016);
        }
    }
}
