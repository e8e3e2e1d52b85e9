/*
 * Required-field validator base: each load sets dynamic display and replaces Text with the
 * subclass's SetErrorMessage result.
 */
using System;
using System.ComponentModel;

namespace SYLAREL.Web.Validator
{
    /// <summary>
    /// 必須入力チェック基础类
    /// </summary>
    public abstract class RequiredFieldValidatorBase : System.Web.UI.WebControls.RequiredFieldValidator
    {
        /// <summary>
        /// 返回验证错误的内容
        /// </summary>
        /// <returns></returns>
        public abstract string SetErrorMessage();
        /// <summary>
        /// 验证结果文本
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new string Text
        {
            get { return base.Text; }
            // The setter is protected, so outside code can read the message but cannot assign it
            // through this type.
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
    }
}
