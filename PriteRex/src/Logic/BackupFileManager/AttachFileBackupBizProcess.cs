/*
 * Carries one FileSavePath string as a BizProcessParm for business logic; it is null until set and
 * is never checked.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.BackupFileManager
{
    public class AttachFileBackupBizProcess : BizProcessParm
    {
        private string _FileSavePath;

        public string FileSavePath
        {
            get { return _FileSavePath; }
            set { _FileSavePath = value; }
        }
    }
}
