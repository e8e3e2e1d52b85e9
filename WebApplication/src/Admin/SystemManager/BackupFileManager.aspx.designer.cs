namespace WebApplication.Admin.SystemManager
{
    public partial class BackupFileManager
    {
        protected global::WebApplication.WebParts.FileGridView SylarelGridView1;
    }
}
