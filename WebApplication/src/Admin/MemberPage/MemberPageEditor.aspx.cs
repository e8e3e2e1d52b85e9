/*
 * Lets an administrator edit the member top page content for one culture, chosen by the
 * TargetCulture query value. Every request first checks that value. The first load fills the
 * editor from the CaContext.Current.MemberTopPage cache. The update button writes the text to the
 * XML settings file and, only after that write succeeds, to the same cache, so later readers see
 * the new text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using SYLAREL;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.BusinessLogic;
using SYLAREL.Data;
using SYLAREL.DataAccess;
using SYLAREL.IO;
using SYLAREL.Web.Controls;
using SYLAREL.Web;

using PriteRex;
using PriteRex.Logic;
using PriteRex.Pages;

using WebApplication.WebParts;

namespace WebApplication.Admin.MemberPage
{
    public partial class MemberPageEditor : SecurityPage
    {
        /// <summary>
        /// Relative path of the XML file that holds the member page text for each culture; it is
        /// mapped to a physical path when saving.
        /// </summary>
        private const string SITE_CONTEXT_FILE_PATH = "~/App_Data/ContentsSetting.xml";
        private const string TransitionDefinition_OperationResult = "Default.aspx";
        /*-----------------查询字符串----------------------*/
        private string QueryString_TargetCulture = string.Empty;

        protected void Page_Init(object sender, EventArgs e)
        {
            //初始化界面
            this.InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too, so QueryString_TargetCulture is already set when
            // SylarelButtonUpdate_Click runs after Load.
            this.initQueryString();
            if (this.IsPostBack == false)
            {
                // A culture with no cached entry leaves the editor empty instead of failing on a
                // missing key.
                if (CaContext.Current.MemberTopPage.ContainsKey(this.QueryString_TargetCulture))
                    this.SylarelEditorBox1.Text = CaContext.Current.MemberTopPage[this.QueryString_TargetCulture];
            }
        }

        private void InitInterface()
        {
            this.LabelDesc.Text = MessageManager.GetValue("AdminD0200");
            this.SylarelButtonUpdate.Text = MessageManager.GetValue("AdminD0195");
        }

        protected void SylarelButtonUpdate_Click(object sender, EventArgs e)
        {
            XMLKeyOfValueData dataIO = new XMLKeyOfValueData(System.Web.HttpContext.Current.Server.MapPath(MemberPageEditor.SITE_CONTEXT_FILE_PATH));
            // The key is Member_ plus the culture code, so TargetCulture ja-JP saves under
            // Member_ja-JP; when SetValue reports failure, neither the cache nor the message box
            // is touched.
            if (dataIO.SetValue("Member_" + this.QueryString_TargetCulture, this.SylarelEditorBox1.Text) == true)
            {
                CaContext.Current.MemberTopPage[this.QueryString_TargetCulture] = this.SylarelEditorBox1.Text;
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }
        private void initQueryString()
        {
            // A missing value, or one not in SupportCulture's list, is treated as tampering and
            // throws before any page work.
            if (SYLAREL.Core.Validate.ValidataRequired(this.Request.QueryString["TargetCulture"]) == false)
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ErrorRequestTampering };
            this.QueryString_TargetCulture = this.Request.QueryString["TargetCulture"];
            if (SupportCulture.IsSupport(this.QueryString_TargetCulture) == false)
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ErrorRequestTampering };
        }
    }
}
