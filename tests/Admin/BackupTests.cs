/*
 * xUnit tests for the admin backup features. They cover zipping the database and the log folder,
 * listing backup and log files, deleting a log file from the log page, and keeping each session's
 * file list when paging. Each instance makes its own temp folder for the zip in the constructor.
 * Dispose removes that folder and any Log folder a test created. The class is in the Database
 * collection, so it runs serially with the other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using ICSharpCode.SharpZipLib.Zip;
using PriteRex.Logic.BackupFileManager;
using PriteRex.Logic.LogManager;
using SYLAREL.BusinessLogic;
using Tests.Web;
using WebApplication.Admin.SystemManager;
using WebApplication.WebParts;
using Xunit;

namespace Tests.Admin
{
    /// <summary>The backups DataBackup.aspx makes, and the file lists of BackupFileManager and LogFileManager.</summary>
    [Collection("Database")]
    public class BackupTests : IDisposable
    {
        /// <summary>
        /// The log tests create Log under this base directory; the log backup test expects the
        /// backup to pick up that folder.
        /// </summary>
        private readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A GUID-named folder per instance keeps runs from sharing a zip; only a.zip inside it is
        /// used.
        /// </summary>
        private readonly string zip = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N") + "/a.zip");

        public BackupTests()
        {
            new TestRequest("/Admin/SystemManager/DataBackup.aspx");
            Directory.CreateDirectory(Path.GetDirectoryName(zip));
        }

        public void Dispose()
        {
            // The recursive delete removes the zip along with its folder; Log is deleted only when
            // a test made it.
            Directory.Delete(Path.GetDirectoryName(zip), true);
            if (Directory.Exists(Path.Combine(bin, "Log"))) Directory.Delete(Path.Combine(bin, "Log"), true);
        }

        [Fact]
        public void TheDatabaseBackupHoldsTheDatabaseFileTheSiteRunsOn()
        {
            Assert.True(new DbFileBackupBizLogic().Execute(new DbFileBackupBizProcess { FileSavePath = zip }).Result);
            // The database backup zip must hold exactly one entry, site.db.
            Assert.Equal(new[] { "site.db" }, Entries(zip));
        }

        [Fact]
        public void TheLogBackupHoldsTheLogFolderAndTheLogListShowsItsFilesNewestFirst()
        {
            string log = Directory.CreateDirectory(Path.Combine(bin, "Log")).FullName;
            File.WriteAllText(Path.Combine(log, "old.log"), "old");
            // Backdating old.log by a day makes new.log the newest file, which the log list must
            // put first.
            File.SetLastWriteTime(Path.Combine(log, "old.log"), DateTime.Now.AddDays(-1));
            File.WriteAllText(Path.Combine(log, "new.log"), "newer");

            Assert.True(new LogFileBackupBizLogic().Execute(new LogFileBackupBizProcess { FileSavePath = zip }).Result);
            // Zip entry order is not asserted, so the names are sorted before comparing.
            Assert.Equal(new[] { "new.log", "old.log" }, Entries(zip).OrderBy(n => n));

            GetLogFileListBizResult list = (GetLogFileListBizResult)new GetLogFileListBizLogic().Execute(new GetLogFileListBizProcess { Path = log });
            Assert.Equal(new[] { "new.log", "old.log" }, list.DataList.Cast<GetBackupfileListBizResultElement>().Select(f => f.FileName));
            // The first row is new.log, whose content "newer" is 5 bytes.
            Assert.Equal(5, ((GetBackupfileListBizResultElement)list.DataList[0]).FileSize);
        }

        [Fact]
        public void TheBackupListOfAMissingFolderIsEmpty()
        {
            // A folder that does not exist yields a successful result with an empty list.
            GetBackupfileListBizResult list = (GetBackupfileListBizResult)new GetBackupfileListBizLogic().Execute(
                new GetBackupfileListBizProcess { Path = Path.Combine(bin, "NoSuchFolder") });
            Assert.True(list.Result);
            Assert.Empty(list.DataList);
        }

        [Fact]
        public void TheLogPageDeletesTheFileOfACheckedRow()
        {
            string log = Directory.CreateDirectory(Path.Combine(bin, "Log")).FullName;
            File.WriteAllText(Path.Combine(log, "a.log"), "a");
            File.WriteAllText(Path.Combine(log, "b.log"), "b");
            // The row gets three cells because the file name to delete goes in cell 2.
            GridViewRow row = new GridViewRow(0, 0, DataControlRowType.DataRow, DataControlRowState.Normal);
            for (int i = 0; i < 3; i++) row.Cells.Add(new TableCell());
            row.Cells[2].Text = "a.log";

            // The click handler is non-public, so it is invoked by reflection with the row as its
            // sender.
            typeof(LogFileManager).GetMethod("SylarelGridView1_OperationButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new LogFileManager(), new object[] { row, EventArgs.Empty });
            Assert.Equal(new[] { "b.log" }, Directory.GetFiles(log).Select(Path.GetFileName));
        }

        [Fact]
        public void AnotherPageOfAFileListShowsTheFilesItsUserWasShownThere()
        {
            // Two separate sessions view grids on two pages. Each data source must be kept per
            // session and per page.
            IHttpSessionState alice = TestRequest.NewSession(), bob = TestRequest.NewSession();
            List<BizResultElement> backups = Files("a.zip"), logs = Files("b.log");
            Grid("/Admin/SystemManager/BackupFileManager.aspx", alice).DataSource = backups;
            Grid("/Admin/SystemManager/LogFileManager.aspx", bob).DataSource = logs;
            // Both sessions give their log grids the same list, while the first session's backup
            // grid keeps its own list.
            Grid("/Admin/SystemManager/LogFileManager.aspx", alice).DataSource = logs;

            // alice's next page of the backup list, a postback with a grid of its own
            FileGridView grid = Grid("/Admin/SystemManager/BackupFileManager.aspx", alice);
            // Paging a freshly built grid for the same page and session must bring back the backup
            // list that session set, not either log list.
            typeof(FileGridView).GetMethod("GridView1_PageIndexChanging", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { null, new GridViewPageEventArgs(1) });
            Assert.Same(backups, ((GridView)typeof(FileGridView).GetField("GridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid)).DataSource);
        }

        [Fact]
        public void AFileListWithNoRowSelectedHasNoSelectedRow()
        {
            Assert.Null(Grid("/Admin/SystemManager/LogFileManager.aspx", TestRequest.NewSession()).SelectedRow);
        }

        /// <summary>The grid of a request to path in session, with the controls its markup makes.</summary>
        private static FileGridView Grid(string path, IHttpSessionState session)
        {
            new TestRequest(path).WithSession(session);
            // The grid's Page carries the request path as its AppRelativeVirtualPath, standing in
            // for the page that hosts the grid.
            FileGridView grid = new FileGridView { ID = "SylarelGridView1", Page = new System.Web.UI.Page { AppRelativeVirtualPath = "~" + path } };
            // Only fields declared on FileGridView whose type is a Control get new instances, in
            // place of the child controls its markup creates.
            foreach (FieldInfo field in typeof(FileGridView).GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (typeof(System.Web.UI.Control).IsAssignableFrom(field.FieldType))
                    field.SetValue(grid, Activator.CreateInstance(field.FieldType));
            return grid;
        }

        private static List<BizResultElement> Files(string name)
        {
            return new List<BizResultElement> { new GetBackupfileListBizResultElement { FileName = name, FileSize = 1, UpdateDatetime = DateTime.Now } };
        }

        private static IEnumerable<string> Entries(string file)
        {
            using (ZipFile zipFile = new ZipFile(file))
            {
                // ToList runs before the ZipFile is disposed, so the names can still be read after
                // the using block.
                return zipFile.Cast<ZipEntry>().Select(e => e.Name).ToList();
            }
        }
    }
}
