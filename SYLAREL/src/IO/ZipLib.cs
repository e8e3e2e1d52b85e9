/*
 * Writes ZIP archives with SharpZipLib, either a whole folder through FastZip or a list of files
 * through ZipOutputStream. In the list case, each file is read fully into memory, given a CRC,
 * size and timestamp, and added as a flat entry. Access and library errors there become
 * SylarelException with the archive path. The region also holds a private extractor and a public
 * entry lister; both read entries one at a time from a fixed archive path with ZipInputStream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SYLAREL.Core;
using SYLAREL.Resource;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Checksum;

namespace SYLAREL.IO
{
    /// <summary>
    /// Zip形式のファイルを圧縮又は解凍する機能を提供します
    /// </summary>
    public static class ZipLib
    {
        /// <summary>
        /// フォルダを圧縮します
        /// </summary>
        /// <param name="saveFile">保存ファイルのフルパス</param>
        /// <param name="folderPath">圧縮するフォルダのフルパス</param>
        public static void FolderCompression(string saveFile, string folderPath)
        {
            FastZip zip = new FastZip();
            // true makes FastZip recurse into subfolders; the empty string is passed as the file
            // filter.
            zip.CreateZip(saveFile, folderPath, true, string.Empty);
        }

        /// <summary>
        /// ファイル群を圧縮し、Zip形式のファイルを生成します
        /// </summary>
        /// <param name="saveFile">保存ファイルのフルパス</param>
        /// <param name="filePaths">圧縮するファイルのフルパス群</param>
        public static void Compression(string saveFile, List<string> filePaths)
        {
            FileStream fileStrem = null;
            try
            {
                // FileMode.Create truncates an existing archive. Only UnauthorizedAccessException
                // is translated here; other exceptions propagate unchanged.
                fileStrem = new FileStream(saveFile, FileMode.Create, FileAccess.Write, FileShare.Write);
            }
            catch (UnauthorizedAccessException unauthorizedAccessException)
            {
                throw new SylarelException(CoreResourceMessageKey.CoreMessage_NotAuthorizedFileCreate, unauthorizedAccessException, saveFile);
            }

            using (ZipOutputStream zipStream = new ZipOutputStream(fileStrem))
            {
                try
                {
                    zipStream.SetLevel(6); //圧縮レベル 0～9(0:無圧縮 9:最大圧縮)

                    Crc32 crc = new Crc32();
                    foreach (string filePath in filePaths)
                    {
                        // Only the file name becomes the entry name, so folder structure is
                        // dropped and two inputs with the same name produce identically named
                        // entries.
                        string fileName = Path.GetFileName(filePath);
                        //Entryを作成
                        ZipEntry entry = new ZipEntry(fileName);

                        //Crcの算出
                        FileStream tarFile = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                        byte[] buffer = new byte[tarFile.Length];
                        tarFile.Read(buffer, 0, buffer.Length);
                        tarFile.Close();

                        // One Crc32 instance is reused for every file, so Reset is needed; without
                        // it each CRC would include the bytes of earlier files.
                        crc.Reset();
                        crc.Update(buffer);
                        // Crc and Size are set before PutNextEntry, so the entry header is written
                        // with them.
                        entry.Crc = crc.Value;

                        //ファイルサイズを設定
                        entry.Size = buffer.Length;
                        // The entry timestamp is the moment of archiving, not the source file's
                        // modification time.
                        entry.DateTime = DateTime.Now;

                        //ストリームに書き込む
                        zipStream.PutNextEntry(entry);
                        zipStream.Write(buffer, 0, buffer.Length);
                    }
                }
                catch (UnauthorizedAccessException unauthorizedAccessException)
                {
                    // Raised when an input file cannot be opened for reading; the message carries
                    // the archive path.
                    throw new SylarelException(CoreResourceMessageKey.CoreMessage_NotAuthorizedFileAccess, unauthorizedAccessException, saveFile);
                }
                catch (SharpZipBaseException sharpZipBaseException)
                {
                    // Library-level failures while writing entries are reported as a failure to
                    // create the archive.
                    throw new SylarelException(CoreResourceMessageKey.CoreMessage_FailedCreateFile, sharpZipBaseException, saveFile);
                }
                finally
                {
                    //「Write」するとファイルを作成していないようで、クローズする必要有り
                    zipStream.Close();
                    // Closing zipStream first finishes the archive; the using block then disposes
                    // zipStream a second time after this finally runs.
                    fileStrem.Close();
                }
            }
        }

        #region 開発中

        /// <summary>
        /// Extracts every non-directory entry into the extract folder, recreating each entry's
        /// relative folders and overwriting existing files through FileMode.Create.
        /// </summary>
        private static void Development()
        {
            string zipFile = @"C:\test.zip";
            string extractPath = @"C:\temp";
            using (FileStream fileStream = new FileStream(zipFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (ZipInputStream zipInputStream = new ZipInputStream(fileStream))
            {
                ZipEntry entry;
                while ((entry = zipInputStream.GetNextEntry()) != null)
                {
                    if (!entry.IsDirectory)
                    {
                        string fileName = Path.GetFileName(entry.Name);
                        // For an entry at the archive root, GetDirectoryName returns an empty
                        // string, and Combine yields the extract folder itself.
                        string extractDir = Path.Combine(extractPath, Path.GetDirectoryName(entry.Name));
                        Directory.CreateDirectory(extractDir);
                        string extractFilePath = Path.Combine(extractDir, fileName);
                        using (FileStream exFile = new FileStream(extractFilePath, FileMode.Create, FileAccess.Write, FileShare.Write))
                        {
                            byte[] bs = new byte[2048];
                            int size;
                            // Copies in 2048-byte chunks until Read returns 0, which marks the end
                            // of the current entry.
                            while ((size = zipInputStream.Read(bs, 0, bs.Length)) > 0)
                                exFile.Write(bs, 0, size);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Zipファイル内のエントリ情報をコンソールに出力します
        /// </summary>
        public static void List()
        {
            // Reads a fixed archive path and prints each file entry; directory entries are
            // skipped.
            string zipFile = @"C:\test.zip";
            using (FileStream fileStream = new FileStream(zipFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (ZipInputStream zipInputStream = new ZipInputStream(fileStream))
            {
                ZipEntry entry;
                while ((entry = zipInputStream.GetNextEntry()) != null)
                {
                    if (!entry.IsDirectory)
                    {
                        Console.WriteLine("ファイル名 : {0}", entry.Name);
                        Console.WriteLine("サイズ : {0} bytes", entry.Size);
                        Console.WriteLine("圧縮サイズ : {0} bytes", entry.CompressedSize);
                        // {0:X} prints the CRC as uppercase hexadecimal.
                        Console.WriteLine("CRC : {0:X}", entry.Crc);
                        Console.WriteLine("日時 : {0}", entry.DateTime);
                        Console.WriteLine();
                    }
                }
            }
        }
        #endregion
    }
}
