/*
 * Verification-code input made of an image, a text box and two validators. They are built in
 * CreateChildControls and drawn as a one-cell table in Render. The expected answer is read from
 * session under CheckCode. A first page load removes it, and each server check removes it again
 * after comparing it with the trimmed, case-insensitive input. When the control is disabled or
 * hidden, no children are built, Render writes nothing and the check does nothing.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.Core;
using SYLAREL.Web.Validator;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// 验证码输入框
    /// </summary>
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:VerifyCodeTextBox runat=server></{0}:VerifyCodeTextBox>")]
    public class VerifyCodeTextBox : CompositeControl
    {
        private Image imageVerifyCode_ = null;
        private TextBox textBoxVerifyCode_ = null;
        private SYLAREL.Web.Validator.RequiredFieldValidator requiredFieldValidator_ = null;
        private VerifyCodeValidator verifyCodeValidator_ = null;
        /// <summary>
        /// Session key under which the expected answer is read and removed.
        /// </summary>
        public const string VerifyCodeSessionKey = "CheckCode";
        private const string ValidationGroupViewName = "{0}ValidationGroup";
        private string validationGroup_ = string.Empty;
        /// <summary>
        /// ValidationGroup属性的设置。
        /// </summary>
        [Browsable(true)]
        public string ValidationGroup
        {
            get
            {
                object value = this.ViewState[string.Format(ValidationGroupViewName, this.ID)];

                // Read when the children are built; a value set after that does not reach the
                // validators.
                return (value == null) ? validationGroup_ : Convert.ToString(value);
            }
            set
            {
                validationGroup_ = value;

                this.ViewState[string.Format(ValidationGroupViewName, this.ID)] = validationGroup_;
            }
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // On the first, non-postback load, any answer left in session is removed.
            if (!this.Page.IsPostBack)
            {
                this.Page.Session.Remove(VerifyCodeSessionKey);
            }

            base.OnLoad(e);
        }
        //
        //重载这个方法，进行初始化自控件
        //
        protected override void CreateChildControls()
        {
            //清除控件
            this.Controls.Clear();
            //判断控件是否可见
            if (!this.Enabled || !this.Visible) return;

            #region 验证码信息
            //
            //验证码
            //
            imageVerifyCode_ = new Image();
            // Child IDs carry the control ID so two instances on one page do not clash, and both
            // validators find the text box by this ID inside the control's naming container.
            imageVerifyCode_.ID = "ImageVerifyCode_" + this.ID;
            if (!this.DesignMode)
                imageVerifyCode_.ImageUrl = VerifyCodeVirtualPathProvider.VerifyImagePath;
            // Each click appends another '?' to the src, for example img, then img?, then img??,
            // so the browser requests the image again.
            imageVerifyCode_.Attributes.Add("onclick", "this.src=this.src+'?'");
            imageVerifyCode_.AlternateText = WebResouceStringManager.GetValue(WebResourceMessageKey.D0014);
            this.Controls.Add(imageVerifyCode_);

            //
            //验证码文本框
            //
            textBoxVerifyCode_ = new TextBox();
            textBoxVerifyCode_.ID = "TextBoxVerifyCode_" + this.ID;
            // IME input is turned off for the code box.
            textBoxVerifyCode_.IMEMode = SYLAREL.Web.Controls.SylarelTextBoxBase.ImeMode.Disabled;
            textBoxVerifyCode_.Width = new Unit(100, UnitType.Pixel);
            this.Controls.Add(textBoxVerifyCode_);

            //
            //验证码文本框的必填
            //
            requiredFieldValidator_ = new SYLAREL.Web.Validator.RequiredFieldValidator();
            requiredFieldValidator_.ID = "RequiredFieldValidator_" + this.ID;
            requiredFieldValidator_.ControlToValidate = textBoxVerifyCode_.ID;
            // The validation group is applied only when non-empty.
            if (!string.IsNullOrEmpty(ValidationGroup))
                requiredFieldValidator_.ValidationGroup = ValidationGroup;
            this.Controls.Add(requiredFieldValidator_);

            //
            //验证码文本框的检证
            //
            verifyCodeValidator_ = new VerifyCodeValidator();
            verifyCodeValidator_.ID = "VerifyCodeValidator_" + this.ID;
            verifyCodeValidator_.ControlToValidate = textBoxVerifyCode_.ID;
            if (!string.IsNullOrEmpty(ValidationGroup))
                verifyCodeValidator_.ValidationGroup = ValidationGroup;
            // The server-side comparison is done in verifyCodeValidator__ServerValidate.
            verifyCodeValidator_.ServerValidate += new ServerValidateEventHandler(verifyCodeValidator__ServerValidate);
            this.Controls.Add(verifyCodeValidator_);
            #endregion
        }
        //
        //提交事件响应
        //
        [
        Category("Action"),
        Description("Raised when the user clicks the button.")
        ]
        public event EventHandler Submit
        {
            add
            {
                // Handlers live in the control's Events list under the static EventSubmitKey.
                base.Events.AddHandler(VerifyCodeTextBox.EventSubmitKey, value);
            }
            remove
            {
                base.Events.RemoveHandler(VerifyCodeTextBox.EventSubmitKey, value);
            }
        }

        protected virtual void OnSubmit(EventArgs e)
        {
            // Nothing is raised when no handler has been added.
            EventHandler handler = (EventHandler)base.Events[VerifyCodeTextBox.EventSubmitKey];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private static readonly object EventSubmitKey = new object();

        private void _button_Click(object source, EventArgs e)
        {
            this.OnSubmit(EventArgs.Empty);
        }
        //
        //重载这个方法，动态生成自控件
        //
        protected override void RecreateChildControls()
        {
            // Builds the children only if they have not been built; existing ones are kept rather
            // than rebuilt.
            EnsureChildControls();
        }

        private void verifyCodeValidator__ServerValidate(object source, ServerValidateEventArgs args)
        {
            // A disabled or hidden control leaves args.IsValid as it came in.
            if (!this.Enabled || !this.Visible) return;
            // No stored answer, for example when the session is not kept between requests, fails
            // the check and puts a cookie message on the validator.
            if (Page.Session[VerifyCodeSessionKey] == null)
            {
                verifyCodeValidator_.Text = "Cookie利用できない！”";
                args.IsValid = false;
                return;
            }
            // One image answers one check: the answer is dropped whether it matched or not.
            string answer = Convert.ToString(Page.Session[VerifyCodeSessionKey]);
            Page.Session.Remove(VerifyCodeSessionKey);
            // The comparison ignores case and spaces around the input, so a stored AB3X matches a
            // typed " ab3x ".
            if (string.Compare(answer, textBoxVerifyCode_.Text.Trim(), true) != 0)
            {
                // The box is emptied in both outcomes, so the old entry is not shown next to a new
                // image.
                textBoxVerifyCode_.Text = string.Empty;
                args.IsValid = false;
            }
            else
            {
                textBoxVerifyCode_.Text = string.Empty;
                args.IsValid = true;
            }
        }
        protected override void Render(HtmlTextWriter writer)
        {

            // This also keeps Render away from the null children that CreateChildControls leaves
            // in this state.
            if (!this.Enabled || !this.Visible) return;
            // The control's own attributes, such as its id and style, go on the outer table tag.
            AddAttributesToRender(writer);

            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0", false);

            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0", false);

            writer.RenderBeginTag(HtmlTextWriterTag.Table);

            writer.RenderBeginTag(HtmlTextWriterTag.Tr);

            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            #region 验证码显示

            writer.RenderBeginTag(HtmlTextWriterTag.Br);
            writer.RenderEndTag();

            //验证码图像
            imageVerifyCode_.RenderControl(writer);
            // The button that follows refreshes the image by its ClientID with the same '?' trick
            // as clicking the image.
            writer.Write("<br />");

            //再试一次
            writer.Write(@"<input type=""button"" style=""{border-width: 0; background-color: transparent; text-decoration : underline;  color : Blue;}"" value=""別の画像を試す"" onclick=""" + imageVerifyCode_.ClientID + @".src=" + imageVerifyCode_.ClientID + @".src+'?'""" + @"/>");

            writer.Write("<br />");

            writer.Write("<br />");

            //文本框
            textBoxVerifyCode_.RenderControl(writer);

            //必填
            requiredFieldValidator_.RenderControl(writer);

            //检证
            verifyCodeValidator_.RenderControl(writer);

            #endregion

            // Closes the cell, the row and the table, in that order.
            writer.RenderEndTag();

            writer.RenderEndTag();

            writer.RenderEndTag();
        }
    }
}
