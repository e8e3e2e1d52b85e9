using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.BackupFileManager
{
    /// <summary>
    /// 设置文件备份的参数（备份 zip 文件的保存路径）
    /// </summary>
    public class ConfigFileBackupBizProcess : BizProcessParm
    {
        /// <summary>
        /// 备份 zip 文件的完整路径
        /// </summary>
        public string FileSavePath { get; set; }
    }
}
