/*
 * Edits the page footer for one culture named by TargetCulture. The value must be present and a
 * supported culture, or the request ends with a format error. On first load the editor is filled
 * from the in-memory footer table when it has an entry for that culture. On update the text is
 * written to the XML settings file. The in-memory copy is replaced only after that write succeeds,
 * so the running site shows the new footer.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using SYLAREL.Data;
using PriteRex.Pages;
using PriteRex;
using System.Web.Management;
namespace WebApplication.Admin.PageFooter
{
    public partial class PageFooterEditor : SecurityPage
    {
        /// <summary>
        /// The settings file is mapped to a physical path each time an update is saved.
        /// </summary>
        private const string SITE_CONTEXT_FILE_PATH = "~/App_Data/ContentsSetting.xml";
        private const string TransitionDefinition_OperationResult = "Default.aspx";
        private string QueryString_TargetCulture = string.Empty;

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            initQueryString();

            if (!IsPostBack)
            {
                // The key is checked first, so a culture without a stored footer leaves the editor
                // empty.
                if (CaContext.Current.PageFooter.ContainsKey(QueryString_TargetCulture))
                    SylarelEditorBox1.Text = CaContext.Current.PageFooter[QueryString_TargetCulture];
            }
        }

        /// <summary>
        /// 初始化界面内容
        /// </summary>
        private void InitInterface()
        {
            LabelDesc.Text = MessageManager.GetValue("AdminD0131");
            SylarelButtonUpdate.Text = MessageManager.GetValue("AdminD0195");
        }

        protected void SylarelButtonUpdate_Click(object sender, EventArgs e)
        {
            XMLKeyOfValueData settingData = new XMLKeyOfValueData(HttpContext.Current.Server.MapPath(SITE_CONTEXT_FILE_PATH));

            // The key is "Footer_" plus the culture, so "en-US" is stored as "Footer_en-US". A
            // failed write leaves memory untouched and shows no message.
            if (settingData.SetValue("Footer_" + QueryString_TargetCulture, SylarelEditorBox1.Text))
            {
                CaContext.Current.PageFooter[QueryString_TargetCulture] = SylarelEditorBox1.Text;
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
           
        }

        /// <summary>
        /// 查询字符串的初始化
        /// </summary>
        private void initQueryString()
        {

            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["TargetCulture"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Format };

            QueryString_TargetCulture = Request.QueryString["TargetCulture"];

            // Runs after the presence check, so an unknown culture code is also rejected before
            // any footer is read or written.
            if (!SupportCulture.IsSupport(QueryString_TargetCulture))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Format };
        }
    }
}
