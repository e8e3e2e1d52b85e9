using PriteRex.Logic.BackupFileManager;

namespace PriteRex.Logic.LogManager
{
    /// <summary>
    /// 日志文件一览的参数（日志文件夹的完整路径）
    /// </summary>
    public class GetLogFileListBizProcess : GetBackupfileListBizProcess
    {
    }
}
