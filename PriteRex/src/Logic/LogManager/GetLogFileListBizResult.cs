using PriteRex.Logic.BackupFileManager;

namespace PriteRex.Logic.LogManager
{
    /// <summary>
    /// 日志文件一览的结果
    /// </summary>
    public class GetLogFileListBizResult : GetBackupfileListBizResult
    {
    }
}
