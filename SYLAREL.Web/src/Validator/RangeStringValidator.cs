/*
 * Validates that text length lies between MinimumValue and MaximumValue, where a bound of zero
 * means that side is unchecked. On load it emits a client-side JavaScript function with the same
 * rule and hooks it up as the validation function. The server check and the error message choose
 * the same case from the pair of bounds.
 */
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    /// <summary>
    /// 文字範囲をチェックするバリデータ
    /// </summary>
    public class RangeStringValidator : CustomValidatorBase
    {
        /// <summary>
        /// Both keys include the control ID, so several validators on one page keep separate bounds
        /// in view state.
        /// </summary>
        private const string MinimumValueViewName = "{0}MinimumValue";
        private const string MaximumValueViewName = "{0}MaximumValue";
        /// <summary>
        /// Defaults used until a bound is stored in view state: 1 to 120 characters.
        /// </summary>
        private int mininumValue_ = 1;
        private int maxinumValue_ = 120;

        /// <summary>
        /// 文字範囲の下限
        /// </summary>
        [Browsable(true), Category("Sylarel"), DefaultValue("1"), Description("文字範囲の下限")]
        public int MinimumValue
        {
            get
            {
                object val = ViewState[string.Format(MinimumValueViewName, ID)];
                return val == null ? mininumValue_ : Convert.ToInt32(val);
            }
            set
            {
                mininumValue_ = value;
                ViewState[string.Format(MinimumValueViewName, ID)] = mininumValue_;
            }
        }

        /// <summary>
        /// 文字範囲の上限
        /// </summary>
        public int MaximumValue
        {
            get
            {
                object val = ViewState[string.Format(MaximumValueViewName, ID)];
                return val == null ? maxinumValue_ : Convert.ToInt32(val);
            }
            set
            {
                maxinumValue_ = value;
                ViewState[string.Format(MaximumValueViewName, ID)] = maxinumValue_;
            }
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {

            // The function name carries the control ID so each validator on the page gets its own
            // function.
            string script = "function CheckStringByteLength" + ID + "(source, arguments) {";
            script += @"
    var val = arguments.Value;

    if (val == '') {
        arguments.IsValid = true;
        return;
    }

    var len = val.length;
";
            // With the defaults of 1 and 120 this emits "if (len > 120 || len < 1)".
            if (MinimumValue == 0 && MaximumValue > 0)
            {
                script += "if (len > " + MaximumValue.ToString() + ")";
            }
            else if (MinimumValue > 0 && MaximumValue > 0)
            {
                script += "if (len > " + MaximumValue.ToString() + " || len < " + MinimumValue.ToString() + ")";
            }
            else if (MinimumValue > 0 && MaximumValue == 0)
            {
                script += "if (len < " + MinimumValue.ToString() + ")";
            }
            script += @"
        arguments.IsValid = false;
    else
        arguments.IsValid = true;
}
";
            // Keyed by type and ID, so a second registration of the same validator is skipped.
            Page.ClientScript.RegisterStartupScript(GetType(), "CheckStringByteLength" + ID, script, true);
            Display = ValidatorDisplay.Dynamic;
            // Must match the function name built above, or the client check is not found.
            ClientValidationFunction = "CheckStringByteLength" + ID;

            base.OnLoad(e);
        }

        /// <summary>
        /// 検証を実行します。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override bool OnServerValidate(string value)
        {

            if (MinimumValue > 0 && MaximumValue > 0)
            {
                // Both bounds are inclusive; with 1 and 120, lengths 1 and 120 pass and 121 fails.
                if (value.Length < MinimumValue || value.Length > MaximumValue) return false; else return true;

            }
            else if (MinimumValue == 0 && MaximumValue > 0)
            {
                if (value.Length > MaximumValue) return false; else return true;

            }
            else if (MinimumValue > 0 && MaximumValue == 0)
            {
                if (value.Length < MinimumValue) return false; else return true;
            }
            else
            {
                // Any other pair of bounds, such as both zero, fails every value.
                return false;
            }
        }

        /// <summary>
        /// 異常メッセージを取得する
        /// </summary>
        /// <returns></returns>
        public override string SetErrorMessage()
        {
            // The message key follows the same cases as the check, so the text names only the
            // bounds that apply.
            if (MinimumValue == 0 && MaximumValue > 0)
            {
                return WebResouceStringManager.GetValue(WebResourceMessageKey.V0017, MaximumValue.ToString());
            }
            else if (MinimumValue > 0 && MaximumValue > 0)
            {
                return WebResouceStringManager.GetValue(WebResourceMessageKey.V0013, MinimumValue.ToString(), MaximumValue.ToString());
            }
            else if (MinimumValue > 0 && MaximumValue == 0)
            {
                return WebResouceStringManager.GetValue(WebResourceMessageKey.V0015, MinimumValue.ToString());
            }
            else
            {
                return WebResouceStringManager.GetValue(WebResourceMessageKey.V0018);
            }
        }

    }
}
