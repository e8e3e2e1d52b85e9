/*
 * Lists the files in the application's ~/Backup folder in a grid with checkboxes and deletes the
 * chosen ones. Each request wires the grid's two operation events. The first load gets the file
 * list through GetBackupfileListBizLogic and binds it. The delete handler treats the sender as a
 * GridViewRow and takes the file name from its third cell. After the operation completes, the page
 * redirects to itself.
 */
using System;
using System.Web;
using PriteRex.Logic.BackupFileManager;
using PriteRex.Pages;
using WebApplication.WebParts;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.IO;
using SYLAREL.Web.Controls;

namespace WebApplication.Admin.SystemManager
{
    public partial class BackupFileManager : SecurityPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SylarelGridView1.AllowSelect = false;
            SylarelGridView1.AllowCheck = true;

            // Handlers added in code are not kept between requests, so they must be attached on
            // every request, postbacks included; otherwise the grid's button would raise nothing
            // here.
            SylarelGridView1.OperationButtonClick += SylarelGridView1_OperationButtonClick;
            SylarelGridView1.OperationCompleted += SylarelGridView1_OperationCompleted;

            if (!IsPostBack)
            {
                GetBackupfileListBizProcess process = new GetBackupfileListBizProcess();
                process.Path = Server.MapPath("~/Backup");
                GetBackupfileListBizLogic logic = new GetBackupfileListBizLogic();

                GetBackupfileListBizResult result = (GetBackupfileListBizResult)logic.Execute(process);

                InitInterface();
                SylarelGridView1.DataSource = result.DataList;

                SylarelGridView1.DataBind();
            }
        }

        private void SylarelGridView1_OperationCompleted(object sender, EventArgs e)
        {
            // Redirecting forces a fresh GET, so Page_Load takes the first-load branch and binds
            // the list again without the deleted files.
            Response.Redirect("~/Admin/SystemManager/BackupFileManager.aspx");
        }

        void SylarelGridView1_OperationButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The cell text is appended to ~/Backup/ and mapped to a disk path. Cells[2] must
                // stay the file-name column of the grid.
                FileIO.DeleteFile(Server.MapPath("~/Backup/" + ((System.Web.UI.WebControls.GridViewRow)sender).Cells[2].Text));
            }
            catch (SylarelException ex)
            {
                // A SylarelException is shown as a message box; any other exception type
                // propagates.
                WebMessageBox.Show(ex.Message);
            }
        }

        private void InitInterface()
        {
            SylarelGridView1.OperationButtonText = MessageManager.GetValue("AdminD0031");
        }
    }
}
