/*
 * Base button that keeps user data and a confirmation message across postbacks and guards its
 * click. Both properties store their value in ViewState under a key built from the control ID and
 * fall back to a field when ViewState has none. Rendering adds a JavaScript confirm when a message
 * is set, and OnClick skips the Click event when validation fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelButtonクラス
    /// </summary>
    public abstract class SylarelButtonBase : System.Web.UI.WebControls.Button, IWebControl, ISylarelControl
    {
        #region Declarations
        private Dictionary<string, string> userDatas_ = new Dictionary<string, string>();
        private string confirmMessage_ = "";
        /// <summary>
        /// With ID "btnDelete" the key is "btnDeleteUserDatas"; changing ID after a set makes the
        /// getter miss the stored value.
        /// </summary>
        private const string UserDatasViewName = "{0}UserDatas";
        private const string ConfireMessageViewName = "{0}ConfirmMessage";
        #endregion

        #region Properties
        /// <summary>
        /// ユーザー自定義データ（クリックイベントでどの行のボタンかを知るため）
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> UserDatas
        {
            get
            {
                // Returns null in the designer, so design-time code must not expect a dictionary.
                if (DesignMode)
                    return null;
                Dictionary<string, string> value = this.ViewState[string.Format(UserDatasViewName, this.ID)] as Dictionary<string, string>;

                return (value == null) ? userDatas_ : value;
            }
            set
            {
                userDatas_ = value;

                this.ViewState[string.Format(UserDatasViewName, this.ID)] = userDatas_;
            }
        }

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
                var value = this.ViewState[string.Format(ConfireMessageViewName, this.ID)];
                return value == null ? confirmMessage_ : Convert.ToString(value);
            }
            set
            {
                confirmMessage_ = value;
                this.ViewState[string.Format(ConfireMessageViewName, this.ID)] = confirmMessage_;
            }
        }
        #endregion

        /// <summary>
        /// 確認メッセージがあれば、キャンセルでポストバックしないJavascriptイベントを設置する
        /// </summary>
        /// <param name="writer"></param>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(ConfirmMessage))
            {
                // Replaces any onclick already set. Cancel returns false so the form is not
                // submitted, and JavaScriptStringEncode keeps quotes in the message from ending
                // the string.
                this.Attributes["onclick"] = "if (!confirm('" + HttpUtility.JavaScriptStringEncode(ConfirmMessage) + "')) return false;";
            }
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// 検証するボタンは、ページの検証が通った時だけクリックイベントを実行する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // When the button validates, handlers run only for valid input; buttons with
            // CausesValidation false always raise Click.
            if (CausesValidation && !Page.IsValid)
                return;
            base.OnClick(e);
        }
    }
}
