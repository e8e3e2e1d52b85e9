/*
 * Validator for integers of up to ten digits, with the pattern built in OnLoad from two view-state
 * flags: EnableZero allows zero and leading zeros, and EnableMinus allows a leading minus.
 * SetErrorMessage builds its message from those same flags, so the message matches the active
 * pattern.
 */
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using SYLAREL.Core;

namespace SYLAREL.Web.Validator
{
    public class FigureValidator : RegularExpressionValidatorBase
    {
        #region View State Property Name

        private const string EnableMinusViewName = "{0}EnableMinus";

        private const string EnableZeroViewName = "{0}EnableZero";
 
        #endregion

        #region Private Member Variables
        /// <summary>
        /// Fallbacks used when view state has no "{ID}EnableMinus" or "{ID}EnableZero" entry.
        /// </summary>
        private bool enableMinus_ = false;

        private bool enableZero_ = false;
        #endregion

        #region Public Member Variables

        [Browsable(true)]
        [Category("Sylarel")]
        [Description("マイナスがいいか")]
        [DefaultValue("false")]
        public bool EnableMinus
        {
            get
            {
                var resources = ViewState[String.Format(EnableMinusViewName, ID)];
                return (resources == null) ? enableMinus_ : Convert.ToBoolean(resources);
            }
            set
            {
                enableMinus_ = value;
                ViewState[String.Format(EnableMinusViewName, ID)] = enableMinus_;
            }
        }

        [Browsable(true)]
        [Category("Sylarel")]
        [Description("ゼロがいいか")]
        [DefaultValue("false")]
        public bool EnableZero
        {
            get
            {
                var resources = ViewState[String.Format(EnableZeroViewName, ID)];
                return (resources == null) ? enableZero_ : Convert.ToBoolean(resources);
            }
            set
            {
                enableZero_ = value;
                ViewState[String.Format(EnableZeroViewName, ID)] = enableZero_;
            }
        }

        #endregion

        /// <summary>
        /// 数字の正規表現のチェック
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnLoad(EventArgs e)
        {
            // The default pattern accepts 1 to 9999999999, so "0" and "07" fail.
            string zeroHead = @"[1-9]\d{0,9}";
            if ( EnableZero ){
                // With zeros allowed, any one to ten digits pass, including "0" and "007".
                zeroHead = @"[0-9]{1,10}";
            }

            if ( EnableMinus ){
                // A minus sign is optional and comes before the digits, so without EnableZero "-5"
                // passes while "-0" fails.
                zeroHead = @"[-]?" + zeroHead; 
            }

            // With both flags on, the pattern reads ^([-]?[0-9]{1,10})$.
            zeroHead = @"^(" + zeroHead + @")$";
            ValidationExpression = zeroHead;
            base.OnLoad(e);
        }

        #region overrides
        /// <summary> 
        /// 数字チェックのエラーメッセージ 
        /// </summary> 
        /// <returns>エラーメッセージ</returns> 
        public override string SetErrorMessage()
        {
            var msg = "";
            // V0019 text is included when zero is not allowed and V0018 text when minus is not
            // allowed; with both flags on, msg stays empty.
            if (!EnableZero)
                msg = WebResouceStringManager.GetValue(WebResourceMessageKey.V0019);
                
            if (!EnableMinus)
                msg += WebResouceStringManager.GetValue(WebResourceMessageKey.V0018);

            // The combined text goes in as the argument of the V0032 lookup.
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0032,msg);
        }
        #endregion
    }
}
