/*
 * Builds the list of settings files to back up, with both resolved to physical paths through the
 * current HTTP request, and passes it with the requested zip path to BackupFiles.Zip.
 */
using System.Collections.Generic;
using System.Web;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.BackupFileManager
{
    /// <summary>
    /// 把设定文件（web.config 和 ContentsSetting.xml）压缩成 zip 文件
    /// </summary>
    public class ConfigFileBackupBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            // MapPath goes through HttpContext.Current, so this logic only works while a request
            // is being handled.
            List<string> files = new List<string>();
            files.Add(HttpContext.Current.Server.MapPath("~/web.config"));
            files.Add(HttpContext.Current.Server.MapPath("~/App_Data/ContentsSetting.xml"));
            return BackupFiles.Zip(((ConfigFileBackupBizProcess)param).FileSavePath, files);
        }
        #endregion
    }
}
