using System;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.BackupFileManager
{
    /// <summary>
    /// 文件一览的一行
    /// </summary>
    public class GetBackupfileListBizResultElement : BizResultElement
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 大小（字节）
        /// </summary>
        public long FileSize { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        public DateTime UpdateDatetime { get; set; }
    }
}
