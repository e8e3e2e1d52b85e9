/*
 * Carries the single reset code that InsertCodeBizLogic copies into InsertCodeDalProcess.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ReturnPassword
{
    public class InsertCodeBizProcess : BizProcessParm
    {
        #region public 属性

        /// <summary>
        /// 重置密码的代码
        /// </summary>
        public string Code { get; set; }

        #endregion
    }
}
