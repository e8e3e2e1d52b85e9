/*
 * Four buttons each back up one kind of data: the database, the config files, the attachments or
 * the logs. Each writes a zip file under the backup path. Every handler follows the same steps. It
 * builds a virtual path from a fixed prefix and a timestamp, maps that path to a physical one for
 * the backup logic, and runs the logic. On success it redirects the browser to the virtual path of
 * the zip.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SYLAREL.Web.Controls;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using PriteRex;
using PriteRex.Pages;
using System.IO;

using PriteRex.Logic.BackupFileManager;

namespace WebApplication.Admin.SystemManager
{
    public partial class DataBackup : SecurityPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The button, label and link texts are set only on the first request.
            if (!IsPostBack)
            {
                InitInterface();
            }
        }

        private void InitInterface()
        {
            #region

            CustomButtonAttach.Text = MessageManager.GetValue("AdminD0079");
            CustomButtonConfigfile.Text = MessageManager.GetValue("AdminD0080");
            CustomButtonLog.Text = MessageManager.GetValue("AdminD0081");
            CustomButtonDatabase.Text = MessageManager.GetValue("AdminD0078");

            #endregion

            // AdminC0010 is filled with the configured backup path, so the notice shows where the
            // zip files are written.
            DisplayLabelNotfy.Text = MessageManager.GetValue("AdminC0010", CaSettings.BackupPath);
            CustomHyperLinkFileManager.Text = MessageManager.GetValue("AdminD0149");
            CustomHyperLinkBf.Text = MessageManager.GetValue("AdminD0150");
        }

        //备份数据库
        protected void CustomButtonDatabase_Click(object sender, EventArgs e)
        {
            string dbBakName = "DatabaseBak";
            // Hyphens replace the colons in the time part, since colons are not allowed in Windows
            // file names. The prefix and the timestamp are joined with no separator.
            string nowStr = System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            // Path.Combine adds a separator when BackupPath lacks one. The other three handlers
            // use plain concatenation, so for them BackupPath must already end with a slash.
            string zipFile = System.IO.Path.Combine(CaSettings.BackupPath,dbBakName + nowStr + ".zip");

            DbFileBackupBizProcess bizProc = new DbFileBackupBizProcess();
            // The physical path goes to the backup logic, while zipFile stays virtual so it can be
            // used as the redirect URL.
            bizProc.FileSavePath = Server.MapPath(zipFile);
            DbFileBackupBizLogic bizLogic = new DbFileBackupBizLogic();

            var result = bizLogic.Execute(bizProc);

            // If the backup fails, no message is shown and the page is simply posted back.
            if (result.Result)
            {
                Response.Redirect(zipFile);
            }
        }

        //config文件备份
        protected void CustomButtonConfigfile_Click(object sender, EventArgs e)
        {
            string configBakName = "ConfigFileBak";
            string nowStr = System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            // The path is built by concatenation, so BackupPath must end with a separator.
            string zipFile = CaSettings.BackupPath + configBakName + nowStr + ".zip";

            ConfigFileBackupBizProcess bizProc = new ConfigFileBackupBizProcess();
            bizProc.FileSavePath = Server.MapPath(zipFile);
            ConfigFileBackupBizLogic bizLogic = new ConfigFileBackupBizLogic();

            var result = bizLogic.Execute(bizProc);

            if (result.Result)
            {
                Response.Redirect(zipFile);
            }
        }

        //attach文件备份
        protected void CustomButtonAttach_Click(object sender, EventArgs e)
        {
            string attachBakName = "AttachBak";
            string nowStr = System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            // The path is built by concatenation, so BackupPath must end with a separator.
            string zipFile = CaSettings.BackupPath + attachBakName + nowStr + ".zip";

            AttachFileBackupBizProcess bizProc = new AttachFileBackupBizProcess();
            bizProc.FileSavePath = Server.MapPath(zipFile);
            AttachFileBackupBizLogic bizLogic = new AttachFileBackupBizLogic();

            var result = bizLogic.Execute(bizProc);

            if (result.Result)
            {
                Response.Redirect(zipFile);
            }
        }

        //log文件备份
        protected void CustomButtonLog_Click(object sender, EventArgs e)
        {
            string logBakName = "LogBak";
            string nowStr = System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            // The path is built by concatenation, so BackupPath must end with a separator.
            string zipFile = CaSettings.BackupPath + logBakName + nowStr + ".zip";

            LogFileBackupBizProcess bizProc = new LogFileBackupBizProcess();
            bizProc.FileSavePath = Server.MapPath(zipFile);
            LogFileBackupBizLogic bizLogic = new LogFileBackupBizLogic();

            var result = bizLogic.Execute(bizProc);

            if (result.Result)
            {
                Response.Redirect(zipFile);
            }
        }
    }//public partial class DataBackup : SecurityPage

}
