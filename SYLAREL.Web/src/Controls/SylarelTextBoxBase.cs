/*
 * Text box base that shows a grey placeholder annotation and sets the CSS ime-mode style to the
 * IMEMode enum name, such as Disabled, when rendering. Annotation and UserDatas are read from view
 * state under ID-prefixed keys and fall back to fields. IMEMode is a plain field, so it must be
 * set again on each request. Render fills an empty box with the annotation and adds focus and blur
 * scripts that clear and restore it in the browser.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing;
using SYLAREL.UI;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// 输入控件
    /// </summary>
    [ValidationProperty("Text")]
    public abstract class SylarelTextBoxBase : System.Web.UI.WebControls.TextBox, IWebControl, ISylarelControl
    {
        #region Declarations
        /// <summary>
        /// Fallback for UserDatas when view state has no entry; entries added through the getter
        /// stay in this field and reach view state only if the setter is called.
        /// </summary>
        private Dictionary<string, string> userDatas_ = new Dictionary<string, string>();
        public enum ImeMode
        {
            /// <summary>
            /// 入力ＩＭＥ自動
            /// </summary>
            Auto,
            /// <summary>
            /// 入力ＩＭＥオン
            /// </summary>
            Active,
            /// <summary>
            /// 入力ＩＭＥオフ
            /// </summary>
            Inactive,
            /// <summary>
            /// 入力ＩＭＥ対象外
            /// </summary>
            Disabled,
            /// <summary>
            /// 入力ＩＭＥ無効
            /// </summary>
            Disable,
            /// <summary>
            /// 半角英数字入力
            /// </summary>
            HalfAlphanumerical
        }

        [Description("テキストの注釈を表示する")]
        [Browsable(true)]
        public string Annotation
        {
            get
            {
                object value = this.ViewState[string.Format(AnnotationViewName, this.ID)];

                return (value == null) ? annotation_ : value.ToString();
            }
            set
            {
                annotation_ = value;

                this.ViewState[string.Format(AnnotationViewName, this.ID)] = annotation_;
            }
        }
        [Description("入力モード")]
        [Browsable(true)]
        public ImeMode IMEMode
        {
            // Not kept in view state, so a value set in code is lost on postback unless set again.
            get { return imeMode_; }
            set { imeMode_ = value; }
        }
        private ImeMode imeMode_ = ImeMode.Auto;
        private string annotation_ = string.Empty;
        private const string AnnotationViewName = "{0}Annotation";
        private const string ImeModeViewName = "{0}ImeMode";

        [Browsable(false)]
        public Dictionary<string, string> UserDatas
        {
            get
            {
                // In design mode there is no dictionary, so designer-time callers get null.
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
        private const string UserDatasViewName = "{0}UserDatas";
        #endregion

        public SylarelTextBoxBase()
        {
            userDatas_ = new Dictionary<string, string>();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            //検証メッセージ
            if (!string.IsNullOrEmpty(Annotation))
            {
                //文字列
                if (string.IsNullOrEmpty(this.Text) || this.Text == Annotation)
                {
                    // The grey colour is set on the server only in this case; the scripts switch
                    // colour on the client.
                    this.Text = Annotation;

                    this.ForeColor = Color.Gray;
                }

                // Focus clears the box only if it still shows the annotation, and blur puts the
                // annotation back only if the box is empty, matching the server-side check above.
                this.Attributes.Add("OnFocus", "javascript:if(this.value=='" + Annotation + "') {this.value='';this.style.color = '';}");

                this.Attributes.Add("OnBlur", "javascript:if(this.value==''){this.value='" + Annotation + "';this.style.color = '#808080';}");
            }
            //入力モード
            this.Style.Add(@"ime-mode", IMEMode.ToString());

            // View state is switched on here, during Render, for every instance.
            this.EnableViewState = true;

            base.Render(writer);
        }
    }
}
