/*
 * Edits the side-area content for one culture, which is named by the TargetCulture query string.
 * Every request validates that culture first. The first load fills the editor from the in-memory
 * CaContext.Current.SideArea dictionary. Update writes the text to the XML file and, only after
 * that write succeeds, to the dictionary, then shows a message that leads to Default.aspx.
 */
using System;
using PriteRex;
using SYLAREL.Core;
using SYLAREL.Data;
using SYLAREL.Web.Controls;

namespace WebApplication.Admin.SideArea
{
    public class SideAreaEditor : PriteRex.Pages.SecurityPage
    {
        private const string TransitionDefinition_OperationResult = "Default.aspx";
        //Site SideArea保存ファイル位置
        private const string SITE_CONTEXT_FILE_PATH = "~/App_Data/ContentsSetting.xml";
        private string QueryString_TargetCulture = string.Empty;

        protected SYLAREL.Web.Controls.Label LabelDesc;
        protected WebApplication.WebParts.SylarelEditorBox SylarelEditorBox1;
        protected SYLAREL.Web.Controls.ValidatorButton SylarelButtonUpdate;

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This also runs on postbacks, so the click handler always has a validated culture.
            initQueryString();
            if (!IsPostBack)
            {
                // A culture with no stored entry leaves the editor empty.
                if (CaContext.Current.SideArea.ContainsKey(QueryString_TargetCulture))
                    SylarelEditorBox1.Text = CaContext.Current.SideArea[QueryString_TargetCulture];
            }
        }

        private void InitInterface()
        {
            LabelDesc.Text = MessageManager.GetValue("AdminD0183");
            SylarelButtonUpdate.Text = MessageManager.GetValue("AdminD0195");
        }

        protected void SylarelButtonUpdate_Click(object sender, EventArgs e)
        {
            XMLKeyOfValueData data = new XMLKeyOfValueData(System.Web.HttpContext.Current.Server.MapPath( SITE_CONTEXT_FILE_PATH));
            // The key is "Side_" plus the culture, for example "Side_ja-JP". The in-memory copy
            // changes only when SetValue returns true, so it does not move ahead of the file.
            if (data.SetValue("Side_" + QueryString_TargetCulture, SylarelEditorBox1.Text))
            {
                CaContext.Current.SideArea[QueryString_TargetCulture] = SylarelEditorBox1.Text;
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }
        private void initQueryString()
        {
            // A missing or empty value and an unsupported culture both throw the same system-type
            // error.
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["TargetCulture"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.System };
            QueryString_TargetCulture = Request.QueryString["TargetCulture"];
            if (!SupportCulture.IsSupport(QueryString_TargetCulture))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.System };
        }
    }
}
