namespace WebApplication.Admin.SystemManager
{
    public partial class LogFileManager
    {
        protected global::WebApplication.WebParts.FileGridView SylarelGridView1;
    }
}
