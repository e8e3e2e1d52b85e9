/*
 * Reuses the backup file listing unchanged and only swaps in GetLogFileListBizResult through the
 * CreateResult override.
 */
using PriteRex.Logic.BackupFileManager;

namespace PriteRex.Logic.LogManager
{
    /// <summary>
    /// 日志文件夹里的文件一览
    /// </summary>
    public class GetLogFileListBizLogic : GetBackupfileListBizLogic
    {
        protected override GetBackupfileListBizResult CreateResult()
        {
            return new GetLogFileListBizResult();
        }
    }
}
