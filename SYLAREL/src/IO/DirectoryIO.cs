/*
 * Static helpers over System.IO for folders: create, test, list, copy, size and delete. Deletion
 * first clears read-only flags on the folder, its files and every subfolder by recursion, so that
 * Delete is not refused on them. CopyFolder and GetDirectorySize also recurse through subfolders.
 * HasPermissions probes access by creating and deleting a folder.
 */
using System.IO;
namespace SYLAREL.IO
{
    public sealed class DirectoryIO
    {
        public static void DeleteFolder(string path, bool isForce)
        {

            DirectoryInfo dInfo = new DirectoryInfo(path);
            RemoveReadonlyAttribute(dInfo);
            // With isForce true the whole tree is deleted; with false only an empty folder can be
            // removed, and Delete throws otherwise.
            dInfo.Delete(isForce);

        }
        private static void RemoveReadonlyAttribute(System.IO.DirectoryInfo dirInfo)
        {
            //去除文件夹和子文件的只读属性
            //去除文件夹的只读属性
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                dirInfo.Attributes = FileAttributes.Normal;
            //去除文件的只读属性
            System.IO.FileInfo[] fileInfos = dirInfo.GetFiles();
            foreach (System.IO.FileInfo fileInfo in fileInfos)
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    fileInfo.Attributes = FileAttributes.Normal;

            //去除子文件夹的只读属性
            //获取子文件夹
            System.IO.DirectoryInfo[] subDirInfos = dirInfo.GetDirectories();
            foreach (System.IO.DirectoryInfo subDirInfo in subDirInfos)
                RemoveReadonlyAttribute(subDirInfo);
        }

        public static string[] GetSubfolderInDirectory(string path)
        {
            return System.IO.Directory.GetDirectories(path);
          
        }

        public static string [] GetFilesInDirectory(string path)
        {
           return System.IO.Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly)   ;
        }

        public static DirectoryInfo CreateFolder(string path)
        {
            if (!Directory.Exists(path))
            {
                // Returns the new folder's info, or null when the folder already existed, so null
                // does not mean failure.
                return Directory.CreateDirectory(path);

            }
            return null;
        }

        public static bool FolderExists(string path)
        {

            return Directory.Exists(path);

        }
        /// <summary>
        /// 递归复制文件夹
        /// </summary>
        /// <param name="stSourcePath">源文件夹路径</param>
        /// <param name="stDestPath">目标文件夹路径</param>
        /// <param name="bOverwrite">是否覆盖同名文件</param>
        //递归复制文件夹

        public static void CopyFolder(string stSourcePath, string stDestPath, bool bOverwrite)
        {
            string stFileName, stDestFilePath;
                 
            
            if (!Directory.Exists(stDestPath))
            {
                Directory.CreateDirectory(stDestPath);
                // A destination that did not exist gets the source folder's attributes. bOverwrite
                // is forced on because no file there can clash, and the forced value also passes
                // down to the subfolders.
                File.SetAttributes(stDestPath, File.GetAttributes(stSourcePath));//拷贝文件夹属性
                bOverwrite = true;
            }

            // With bOverwrite false, files already in the destination are kept and only missing
            // ones are copied, so the Copy call below never meets an existing target.
            if (bOverwrite)
            {
                //复制所有文件
                foreach (string mystSourceFilePath in Directory.GetFiles(stSourcePath))
                {
                    stFileName = Path.GetFileName(mystSourceFilePath);
                    stDestFilePath = Path.Combine(stDestPath, stFileName);
                    File.Copy(mystSourceFilePath, stDestFilePath, bOverwrite);//复制文件
                }
            }
            else 
            {
                foreach (string mystSourceFilePath in Directory.GetFiles(stSourcePath))
                {
                    stFileName = Path.GetFileName(mystSourceFilePath);
                    stDestFilePath = Path.Combine(stDestPath, stFileName);
                    if (!System.IO.File.Exists(stDestFilePath))//只复制不存在的文件
                    {
                        File.Copy(mystSourceFilePath, stDestFilePath, bOverwrite);
                    }
                }
               
            }
            //复制所有子文件夹
            foreach (string mySourceFolderPath in Directory.GetDirectories(stSourcePath))
            {
                string stDestFolderPath = Path.Combine(stDestPath, Path.GetFileName(mySourceFolderPath));
                // Each subfolder is copied under the same name into the destination, recursing to
                // any depth.
                CopyFolder(mySourceFolderPath, stDestFolderPath, bOverwrite);
            }
        }

        public static long GetFolderSize(string targetDirectory)
        {
            // A missing folder raises a SylarelException naming the path, before any directory
            // enumeration is attempted.
            if (!FolderExists(targetDirectory))
                throw new SYLAREL.Core.SylarelException (SYLAREL.Core.CoreResourceMessageKey.E0008, new string []{targetDirectory} );

            DirectoryInfo dInfo = new DirectoryInfo(targetDirectory);
            return GetDirectorySize(dInfo);

        }

        private static long GetDirectorySize(DirectoryInfo dirInfo)
        {
            long size = 0;

            //获取文件
            System.IO.FileInfo[] fileInfos = dirInfo.GetFiles();
            foreach (System.IO.FileInfo fileInfo in fileInfos)
                size += fileInfo.Length;

            //获取子文件夹
            System.IO.DirectoryInfo[] subDirInfos = dirInfo.GetDirectories();
            foreach (System.IO.DirectoryInfo subDirInfo in subDirInfos)
                size += GetDirectorySize(subDirInfo);

            return size;

        }
        /// <summary>
        /// 检查文件夹是否有读写权限
        /// </summary>
        /// <param name="path">节点路径</param>
        /// <returns></returns>
        public static bool HasPermissions(string path)
        {
            try
            {
                // The probe is a folder named test.txt inside path. Creating it and then
                // force-deleting it checks both operations, and any exception yields false.
                path = Path.Combine(path, "test.txt");
                CreateFolder(path);
                DeleteFolder(path, true);
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
