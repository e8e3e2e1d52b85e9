/*
 * Zips the site's ~/Log folder into the path from a LogFileBackupBizProcess through
 * BackupFiles.ZipFolder, which creates the folder first if it is missing; the folder path is
 * mapped through the current HTTP request.
 */
using System.Web;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.BackupFileManager
{
    /// <summary>
    /// 把日志文件夹（~/Log）压缩成 zip 文件
    /// </summary>
    public class LogFileBackupBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            return BackupFiles.ZipFolder(((LogFileBackupBizProcess)param).FileSavePath, HttpContext.Current.Server.MapPath("~/Log"));
        }
        #endregion
    }
}
