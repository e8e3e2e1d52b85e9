/*
 * Zips the site's ~/Attach folder into the path from an AttachFileBackupBizProcess through
 * BackupFiles.ZipFolder, which creates the folder first if it is missing; the folder path is
 * mapped through the current HTTP request.
 */
using System.Web;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.BackupFileManager
{
    /// <summary>
    /// 把附件文件夹（~/Attach）压缩成 zip 文件
    /// </summary>
    public class AttachFileBackupBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            return BackupFiles.ZipFolder(((AttachFileBackupBizProcess)param).FileSavePath, HttpContext.Current.Server.MapPath("~/Attach"));
        }
        #endregion
    }
}
