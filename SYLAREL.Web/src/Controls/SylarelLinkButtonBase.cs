/*
 * Adds a confirmation prompt to the standard link button: when ConfirmMessage is set, rendering
 * adds a client onclick that asks the user before the postback runs.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelLinkButtonクラス
    /// </summary>
    public abstract class SylarelLinkButtonBase : System.Web.UI.WebControls.LinkButton, IWebControl, ISylarelControl
    {
        private string confirmMessage_ = "";

        /// <summary>
        /// 確認メッセージプロパティ
        /// </summary>
        [DefaultValue("")]      
        [Browsable(true)]
        [Description("クリックイベントを実行する前の確認メッセージ")]
        [Category("Sylarel")]
        public string ConfirmMessage
        {
            get
            {
                // Falls back to the empty field value until assigned, which means no prompt is
                // shown.
                var value = this.ViewState[string.Format(ConfireMessageViewName, this.ID)];
                return value == null ? confirmMessage_ : Convert.ToString(value);
            }
            set
            {
                confirmMessage_ = value;
                this.ViewState[string.Format(ConfireMessageViewName, this.ID)] = confirmMessage_;
            }
        }
        private const string ConfireMessageViewName = "{0}ConfirmMessage";

        /// <summary>
        /// レンダリング前動作
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            // 確認メッセージがあれば、Javascriptイベントを設置する
            if (!string.IsNullOrEmpty(ConfirmMessage))
            {
                // When confirm returns false the click is cancelled, so the postback happens only
                // if the user accepts; the message is placed between single quotes exactly as
                // given.
                this.Attributes.Add("onclick", "return confirm('" + ConfirmMessage + "');");
            }
            base.Render(writer);
        }
    }
}
