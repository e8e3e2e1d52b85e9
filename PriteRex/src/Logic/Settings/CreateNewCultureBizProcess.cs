/*
 * Carries the culture name that CreateNewCultureBizLogic uses to name the new files and keys.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Settings
{
    public class CreateNewCultureBizProcess : BizProcessParm
    {
        #region Public 属性

        /// <summary>
        /// 新しいカルチャー（ja-JP など）
        /// </summary>
        public string Culture { get; set; }

        #endregion
    }
}
