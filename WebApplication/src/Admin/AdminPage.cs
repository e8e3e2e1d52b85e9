/*
 * Shows an admin system-information panel. On each load it writes the executing assembly's
 * version, the application domain's base directory and the configured data cache time into one
 * label, separated by <br /> tags. It also exposes the master page cast to AdminHead.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using PriteRex.Pages;
using SYLAREL.Core;

namespace WebApplication.Admin
{
    /// <summary>
    /// AdminPage の概略の説明です
    /// </summary>
    public partial class AdminPage : SecurityPage
    {
        private void Page_PreInit(object sender, EventArgs e)
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The plain assignment replaces any earlier text, and the += lines after it append, so
            // the panel is rebuilt from scratch on each load.
            DisplayLabelSysInfo.Text = "<br />";
            DisplayLabelSysInfo.Text += "現在のCAシステムバージョンは：" + GetVersion() + "<br />";
            DisplayLabelSysInfo.Text += "サーバー上の物理パスは：<br />" + GetServerPath();
            DisplayLabelSysInfo.Text += "<br />";
            DisplayLabelSysInfo.Text += "データキャッシュ時間は：" + CoreSettings.DataCacheTime.ToString()+"分";
            DisplayLabelSysInfo.Text += "<br />";
        }

        /// <summary>
        /// 製品バージョンを取得する
        /// </summary>
        /// <returns>製品バージョン</returns>
        private string GetVersion()
        {
            // GetExecutingAssembly returns the assembly that holds this page's code, so the
            // version shown is that assembly's version.
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            //バージョンを取得
            Version ver = asm.GetName().Version;
            return ver.ToString();
        }

        /// <summary>
        /// サーバー上の物理パスを取得する
        /// </summary>
        /// <returns>サーバー上の物理パス</returns>
        private string GetServerPath()
        {
            return System.AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// オリジナルマスタの取得
        /// </summary>
        public AdminHead Master
        {
            // The cast throws InvalidCastException when the master is of another type, and yields
            // null when the page has no master.
            get { return (AdminHead)base.Master; }
        }
    }
}
