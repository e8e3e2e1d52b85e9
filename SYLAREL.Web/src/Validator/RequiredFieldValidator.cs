/*
 * Required-input validator whose error text is the V0009 resource message, applied by the base
 * class on load.
 */
using System.Drawing.Design;
using System.Web;
using System.Web.UI;

namespace SYLAREL.Web.Validator
{
    /// <summary>
    /// 必須入力チェッククラス
    /// </summary>
    public class RequiredFieldValidator : RequiredFieldValidatorBase
    {
        /// <summary>
        /// 设置验证的信息
        /// </summary>
        /// <returns></returns>
        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0009);
        }
    }
}
