using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.BackupFileManager
{
    /// <summary>
    /// 文件一览的参数
    /// </summary>
    public class GetBackupfileListBizProcess : BizProcessParm
    {
        /// <summary>
        /// 文件夹的完整路径
        /// </summary>
        public string Path { get; set; }
    }
}
