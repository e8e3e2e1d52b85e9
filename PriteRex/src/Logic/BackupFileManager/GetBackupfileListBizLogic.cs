/*
 * Lists the files directly inside a folder as GetBackupfileListBizResultElement rows, newest first
 * by last write time. Subclasses supply their own result type by overriding CreateResult, which
 * runs before the folder is read.
 */
using System.IO;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.BackupFileManager
{
    /// <summary>
    /// 文件夹里的文件一览（新的在前；文件夹不存在时为空）
    /// </summary>
    public class GetBackupfileListBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetBackupfileListBizResult result = CreateResult();
            DirectoryInfo folder = new DirectoryInfo(((GetBackupfileListBizProcess)param).Path);
            if (folder.Exists)
            {
                // GetFiles with no pattern returns only top-level files, so subfolders and their
                // contents are not listed.
                FileInfo[] files = folder.GetFiles();
                // Comparing b to a reverses the usual order: a file written at 10:05 sorts before
                // one written at 09:30.
                System.Array.Sort(files, (a, b) => b.LastWriteTime.CompareTo(a.LastWriteTime));
                foreach (FileInfo file in files)
                {
                    GetBackupfileListBizResultElement element = new GetBackupfileListBizResultElement();
                    element.FileName = file.Name;
                    element.FileSize = file.Length;
                    element.UpdateDatetime = file.LastWriteTime;
                    result.DataList.Add(element);
                }
            }
            // A missing folder is not treated as an error; Result is still true with an empty
            // list.
            result.Result = true;
            return result;
        }
        #endregion

        /// <summary>
        /// 结果的实例
        /// </summary>
        protected virtual GetBackupfileListBizResult CreateResult()
        {
            return new GetBackupfileListBizResult();
        }
    }
}
