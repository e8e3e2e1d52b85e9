/*
 * Text box that checks its own input on the server and prints the error below itself. A postback
 * with changed text runs StartValidate through OnTextChanged, and other code may call it directly.
 * The result is kept in fields that Render reads. None of these fields is in view state, so a
 * request that does not validate renders as passed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.Core;
using SYLAREL.UI;
using System.Drawing;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// 检证输入控件
    /// </summary>
    [DefaultProperty("Text")]
    [DefaultEvent("Click")]
    [ValidationProperty("Text")]
    [SupportsEventValidation]
    [ControlValueProperty("Text")]
    [ToolboxData("<{0}:ValidatorTextBox ID='ValidatorTextBox' runat=\"server\"> </{0}:ValidatorTextBox>")]
    public class ValidatorTextBox : SylarelTextBoxBase
    {
        #region Declarations
        /// <summary>
        /// FreeInput is the default mode passed to Core.Validate.Validation.
        /// </summary>
        private ControlValidateMode validateMode_ = ControlValidateMode.FreeInput;

        /// <summary>
        /// 是否为验证错误提示内容
        /// </summary>
        private string errorMessage_ = "";
        /// <summary>
        /// 是否通过验证规则
        /// </summary>
        private bool isValidataSeccessed_ = true;
        /// <summary>
        /// 是否为必须入力
        /// </summary>
        private bool isRequired_ = false;
        #endregion
        #region Properties
        /// <summary>
        /// 入力有無
        /// </summary>
        public bool IsRequired
        {
            get { return isRequired_; }
            set { isRequired_ = value; }
        }
        /// <summary>
        /// 验证模式
        /// </summary>
        public ControlValidateMode ValidateMode
        {
            get { return validateMode_; }
            set { validateMode_ = value; }
        }
        /// <summary>
        /// 是否为验证通过
        /// </summary>
        [Browsable(false)]
        public bool IsValidataSeccessed
        {
            get
            {
                return isValidataSeccessed_;
            }
            set
            {
                // Setting this by hand decides whether Render prints the stored message.
                isValidataSeccessed_ = value;
            }
        }
        #endregion

        #region Events

        protected override void OnTextChanged(EventArgs e)
        {
            // Validation runs before the TextChanged handlers, so they already see
            // IsValidataSeccessed for the new text.
            StartValidate();

            base.OnTextChanged(e);
        }
        #endregion

        public bool StartValidate()
        {
            ValidateResult result = new ValidateResult();

            // Required box: empty text fails with the required-input message V0009; otherwise the
            // mode rules decide.
            if (isRequired_)
            {
                if (Text.Length > 0)
                {
                    result = Core.Validate.Validation(Text, validateMode_);

                    isValidataSeccessed_ = result.IsPassed;

                    errorMessage_ = result.ErrorMessage;
                }
                else
                {
                    errorMessage_ = WebResouceStringManager.GetValue(WebResourceMessageKey.V0009);

                    isValidataSeccessed_ = false;
                }
            }
            else
            {
                // Optional box: empty text passes without running the rules and leaves
                // errorMessage_ unchanged; any other text is checked by the mode rules.
                if (Text.Length == 0)
                {
                    isValidataSeccessed_ = true;
                }
                else
                {
                    result = Core.Validate.Validation(Text, validateMode_);

                    isValidataSeccessed_ = result.IsPassed;

                    errorMessage_ = result.ErrorMessage;
                }
            }
            return isValidataSeccessed_;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);

            // On failure, a line break and a red label with the stored message follow the box in
            // the output.
            if (!isValidataSeccessed_)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Br);
                writer.RenderEndTag();

                Label label = new Label();

                label.ForeColor = Color.Red;

                label.Text = errorMessage_;

                label.RenderControl(writer);
            }
        }

    }
}
