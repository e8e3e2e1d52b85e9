/*
 * Regular-expression validator base that, on every load, sets dynamic display and the subclass's
 * SetErrorMessage text. PhoneNumberJapan builds on it with a digits-only pattern and the V0015
 * message.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;

namespace SYLAREL.Web.Validator
{
    /// <summary>
    /// 正規表現チェックコントロール
    /// </summary>
    public abstract class RegularExpressionValidatorBase : System.Web.UI.WebControls.RegularExpressionValidator
    {
        public abstract string SetErrorMessage();
        /// <summary>
        /// 验证结果文本
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new string Text
        {
            get { return base.Text; }
            // Text can be assigned only from this class and its subclasses, which OnLoad does.
            protected set { base.Text = value; }
        }
        /// <summary>
        /// 初始化验证器
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            //设置验表示类型
            this.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            //设置验证错误内容
            Text = SetErrorMessage();
            base.OnLoad(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }
    }


    /// <summary>
    /// 日本の電話番号
    /// </summary>
    public class PhoneNumberJapan : RegularExpressionValidatorBase
    {
        /// <summary>
        /// Sets the pattern before base OnLoad runs: ten or eleven digits and nothing else, so
        /// 0123456789 passes and 012-345-6789 fails.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //10～11個の「数字」
            this.ValidationExpression = @"^([\d]{10,11})$";
            base.OnLoad(e);
        }

        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0015);
        }
    }
}
