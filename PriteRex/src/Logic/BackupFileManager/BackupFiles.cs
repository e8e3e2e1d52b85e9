/*
 * Holds the helpers shared by the backup logics: both create the zip's parent directory first,
 * hand the compression to ZipLib, and return a plain BizResult with Result true.
 */
using System.Collections.Generic;
using System.IO;
using SYLAREL.BusinessLogic;
using SYLAREL.IO;

namespace PriteRex.Logic.BackupFileManager
{
    /// <summary>
    /// 备份的共通处理：在保存路径的文件夹里做成 zip 文件
    /// </summary>
    internal static class BackupFiles
    {
        /// <summary>
        /// 把文件群压缩到 zip 文件
        /// </summary>
        public static BizResult Zip(string saveFile, List<string> files)
        {
            // saveFile must include a directory part, because its parent folder is created here
            // before ZipLib writes the archive.
            Directory.CreateDirectory(Path.GetDirectoryName(saveFile));
            ZipLib.Compression(saveFile, files);
            return new BizResult { Result = true };
        }

        /// <summary>
        /// 把文件夹压缩到 zip 文件（文件夹不存在时做成空的文件夹）
        /// </summary>
        public static BizResult ZipFolder(string saveFile, string folder)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(saveFile));
            Directory.CreateDirectory(folder);
            ZipLib.FolderCompression(saveFile, folder);
            return new BizResult { Result = true };
        }
    }
}
