/*
 * Holds the rows of a folder listing in a list created with each result; GetBackupfileListBizLogic
 * fills it, and the log listing reuses it by subclassing.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.BackupFileManager
{
    /// <summary>
    /// 文件一览的结果（GetBackupfileListBizResultElement 的列表）
    /// </summary>
    public class GetBackupfileListBizResult : BizResult
    {
        private List<BizResultElement> dataList_ = new List<BizResultElement>();

        /// <summary>
        /// 文件的列表
        /// </summary>
        public List<BizResultElement> DataList
        {
            get { return dataList_; }
        }
    }
}
