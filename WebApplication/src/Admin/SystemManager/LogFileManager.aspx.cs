/*
 * Lists the files in the Log folder in a checkable grid and deletes them on request. Every request
 * re-reads the folder, but the grid is bound only on the first load. The grid's operation events
 * are wired on each load, because handlers attached in code do not persist across postbacks. A
 * click deletes the file named in the row's third cell, and when the operation completes the page
 * redirects to itself to show the new list.
 */
using System;
using SYLAREL.Core;
using SYLAREL.IO;
using SYLAREL.Web.Controls;
using PriteRex.Logic.LogManager;
using WebApplication.WebParts;
using PriteRex.Pages;

namespace WebApplication.Admin.SystemManager
{
    /// <summary>
    ///日志文件管理
    /// </summary>
    public partial class LogFileManager : SecurityPage
    {
        /// <summary>
        /// Holds the folder listing read during Page_Load; it is bound to the grid only on the
        /// first load.
        /// </summary>
        private GetLogFileListBizResult result = null;
       
        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            SylarelGridView1.AllowSelect = false;
            SylarelGridView1.AllowCheck = true;

            GetLogFileListBizProcess p = new GetLogFileListBizProcess();
            p.Path = Server.MapPath("~/Log");
            GetLogFileListBizLogic l = new GetLogFileListBizLogic();
            result = (GetLogFileListBizResult)l.Execute(p);

            if (!IsPostBack)
            {
                //绑定GridView显示数据
                SylarelGridView1.DataSource = result.DataList;
                SylarelGridView1.DataBind();
            }

            SylarelGridView1.OperationButtonClick+=new FileGridView.OperationButtonHandler(SylarelGridView1_OperationButtonClick);
            SylarelGridView1.OperationCompleted += new FileGridView.OperationCompletedHandler(SylarelGridView1_OperationCompleted);
        }

        private void SylarelGridView1_OperationCompleted(object sender, EventArgs e)
        {
            // The redirect makes a fresh request, whose first load rebinds the grid without the
            // deleted files.
            Response.Redirect("~/Admin/SystemManager/LogFileManager.aspx");
        }

        private void SylarelGridView1_OperationButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast to GridViewRow, and the file name in cell index 2 is joined
                // to "~/Log/" before mapping. For example, "app.log" becomes the physical path of
                // "~/Log/app.log".
                FileIO.DeleteFile(Server.MapPath("~/Log/" + ((System.Web.UI.WebControls.GridViewRow)sender).Cells[2].Text));
            }
            catch (SylarelException ex)
            {
                // Only SylarelException is caught and shown as a message; any other exception type
                // propagates.
                WebMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 初始化页面界面
        /// </summary>
        private void InitInterface()
        {
            SylarelGridView1.OperationButtonText = MessageManager.GetValue("AdminD0031");
        }
    }
}
