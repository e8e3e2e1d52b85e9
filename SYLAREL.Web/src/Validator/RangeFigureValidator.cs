/*
 * Range validator that checks numbers against MinimumValue and MaximumValue and shows a message
 * built from both bounds.
 */
using System;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    /// <summary>
    /// 数値と小数の範囲をチェックするバリデータ
    /// </summary>
    public class RangeFigureValidator : RangeValidatorBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RangeFigureValidator()
        {
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Set before the base OnLoad runs, so comparisons are made as integers.
            this.Type = ValidationDataType.Integer;
            base.OnLoad(e);
        }

        /// <summary>
        /// 異常メッセージを取得する
        /// </summary>
        /// <returns></returns>
        public override string SetErrorMessage()
        {
            // Called from the base OnLoad to set the text shown when validation fails.
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0014, MinimumValue, MaximumValue);
        }
    }
}
