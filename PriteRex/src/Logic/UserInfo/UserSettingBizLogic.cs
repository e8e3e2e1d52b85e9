/*
 * Writes the user rules through SettingManager and saves them in one call. Integers and flags are
 * stored as their ToString text, and Result is true once Save returns.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 把用户规则写入 appSettings
    /// </summary>
    public class UserSettingBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UserSettingBizProcess process = (UserSettingBizProcess)param;
            SettingManager sm = new SettingManager();
            sm.SetSettingValue("UserPasswordExpires", process.UserPasswordExpires.ToString());
            sm.SetSettingValue("NewRegistUserGroup", process.NewRegistUserGroup.ToString());
            sm.SetSettingValue("AdminPageUserGroup", process.AdminPageUserGroup.ToString());
            // A null string is stored as empty text, so the key is written with a value;
            // ForbidsNickName below is handled the same way.
            sm.SetSettingValue("InternalPageUserGroup", process.InternalPageUserGroup ?? string.Empty);
            sm.SetSettingValue("IsUserUseVerifyImage", process.IsUserUseVerifyImage.ToString());
            sm.SetSettingValue("ForbidsNickName", process.ForbidsNickName ?? string.Empty);
            sm.Save();

            //构造返回结果
            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
        #endregion
    }
}
