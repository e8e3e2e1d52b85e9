/*
 * Zips the single database file named by the AccessDbPath setting into the path from a
 * DbFileBackupBizProcess, resolving a relative setting against the application base directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;

namespace PriteRex.Logic.BackupFileManager
{
    /// <summary>
    /// 把网站使用的数据库文件（AccessDbPath 设定）压缩成 zip 文件
    /// </summary>
    public class DbFileBackupBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            // 相对路径以应用程序的根目录为基准（与 AccessConnectString 相同）
            string dbFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SettingManager.GetSettingValue("AccessDbPath"));
            // Path.Combine keeps an absolute second argument as it is, so an absolute AccessDbPath
            // ignores the base directory.
            return BackupFiles.Zip(((DbFileBackupBizProcess)param).FileSavePath, new List<string> { dbFile });
        }
        #endregion
    }
}
