/*
 * Extends the standard label so that assigned text can be passed through
 * StringUtility.StringDecode before it is stored, controlled by the IsEncodeHtml flag. It also
 * adds an arbitrary UserData value. Both extras live in view state under keys that embed the
 * control ID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using SYLAREL.UI;
using SYLAREL.Core;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SylarelLabelコントロール
    /// </summary>
    public abstract class SylarelLabelBase : System.Web.UI.WebControls.Label, IWebControl, ISylarelControl
    {
        #region プロパティ
        /// <summary>
        /// テキストプロパティ
        /// </summary>
        [Description("表示する文字列")]
        [Category("Sylarel")]
        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                var localValue = value;
                // Decoding happens when Text is assigned, so IsEncodeHtml must be set before Text
                // to have any effect; null or empty text is stored unchanged.
                if (!string.IsNullOrEmpty(localValue)&&IsEncodeHtml)
                    localValue = StringUtility.StringDecode(localValue);
                    // This assignment runs for every value, decoded or not.
                    base.Text = localValue;
            }
        }

        [Description("表示する文字列にHTMLタグがある場合、DeCodeしますか？")]
        [Category("Sylarel")]
        [Browsable(true)]
        /// <summary>
        /// HTMをエンコードするかどうか
        /// </summary>
        public Boolean IsEncodeHtml
        {
            get
            {
                var value = this.ViewState[string.Format(IsEncodeHtmlViewName, this.ID)];
                // Defaults to true through isDecodeHtml_ until a value is stored.
                return value == null ? isDecodeHtml_ : Convert.ToBoolean(value);
            }
            set
            {
                isDecodeHtml_ = value;
                this.ViewState[string.Format(IsEncodeHtmlViewName,this.ID)] = isDecodeHtml_;
            }
        }
       
        [Category("Sylarel")]
        [Browsable(false)]
        [Description("ユーザー自定義データ")]
        /// <summary>
        /// ユーザーデータを取得または設定します
        /// </summary>
        public Object UserData
        {
            get
            {
                // Whatever is stored here goes into view state, so it must be serializable for the
                // page to save its state.
                var value = this.ViewState[string.Format(UserDatasViewName, this.ID)];
                return value == null ? userData_ : value;
            }
            set
            {
                userData_ = value;
                this.ViewState[string.Format(UserDatasViewName, this.ID)] = userData_;
            }
        }        
        #endregion
        #region フィールド
        private const string UserDatasViewName = "{0}UserDatas";
        private const string IsEncodeHtmlViewName = "{0}IsEncodeHtml";
        private Boolean isDecodeHtml_=true;
        private Object userData_=null;

        #endregion
    }
}
