/*
 * A compare validator fixed to string comparison, with its error text from resource key V0008.
 * Type is set before base.OnLoad, which therefore sees the string type.
 */
using System;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Validator
{
    //定制由文字组成的强校验型项目校验
    public class CompareStringValidator : CompareValidatorBase
    {
        protected override void OnLoad(EventArgs e)
        {
            this.Type = ValidationDataType.String;
            base.OnLoad(e);
        }

        /// <summary>
        /// 重新指定错误消息
        /// </summary>
        /// <returns>错误消息</returns>
        public override string SetErrorMessage()
        {
            return WebResouceStringManager.GetValue(WebResourceMessageKey.V0008);
        }
    }
}
