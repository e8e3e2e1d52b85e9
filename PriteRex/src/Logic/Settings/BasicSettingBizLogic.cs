/*
 * Saves the basic site settings to two stores. The company name is written to the XML key-value
 * file first. Only if that write reports success are the admin email and the two flags written
 * through SettingManager and saved. Result carries the outcome of the XML write.
 */
using System.Web;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Data;

namespace PriteRex.Logic.Settings
{
    /// <summary>
    /// 基本設定を保存する：会社名は ContentsSetting.xml、ほかは appSettings
    /// </summary>
    public class BasicSettingBizLogic : BizLogic
    {
        private const string SITE_CONTEXT_FILE_PATH = "~/App_Data/ContentsSetting.xml";

        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            BasicSettingBizProcess p = (BasicSettingBizProcess)param;

            XMLKeyOfValueData data = new XMLKeyOfValueData(HttpContext.Current.Server.MapPath(SITE_CONTEXT_FILE_PATH));
            BizResult result = new BizResult();
            result.Result = data.SetValue("CompanyName", p.CompanyName);
            // A failed XML write stops here, so no appSettings value changes.
            if (!result.Result)
            {
                return result;
            }

            SettingManager manager = new SettingManager();
            manager.SetSettingValue("AdminEmail", p.AdminEmail);
            manager.SetSettingValue("IsSiteOpen", p.IsSiteOpen.ToString());
            manager.SetSettingValue("AllowRegist", p.AllowRegist.ToString());
            manager.Save();
            return result;
        }

        #endregion
    }
}
