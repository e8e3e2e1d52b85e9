/*
 * Writes the high-level settings through SettingManager and saves them in one Save call. The
 * Access password goes through SetCryptoSettingValue, and numbers and flags are stored via
 * ToString, so DataCacheTime 30 becomes "30" and IsLogTrace true becomes "True". Result is true
 * once Save returns.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;

namespace PriteRex.Logic.Settings
{
    /// <summary>
    /// 高度な設定を appSettings に保存する
    /// </summary>
    public class HighLevelSettingBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            HighLevelSettingBizProcess p = (HighLevelSettingBizProcess)param;
            SettingManager manager = new SettingManager();
            manager.SetSettingValue("AccessDbPath", p.AccessDbPath);
            manager.SetCryptoSettingValue("AccessDbPw", p.AccessDbPw);
            manager.SetSettingValue("AdminCulture", p.AdminCulture);
            // The process property Culture is stored under the PageDefaultCulture key, not under a
            // key named Culture.
            manager.SetSettingValue("PageDefaultCulture", p.Culture);
            manager.SetSettingValue("BackupPath", p.BackupPath);
            manager.SetSettingValue("DataCacheTime", p.DataCacheTime.ToString());
            manager.SetSettingValue("DataCacheCount", p.DataCacheCount.ToString());
            manager.SetSettingValue("IsLogTrace", p.IsLogTrace.ToString());
            manager.Save();
            return new BizResult() { Result = true };
        }

        #endregion
    }
}
