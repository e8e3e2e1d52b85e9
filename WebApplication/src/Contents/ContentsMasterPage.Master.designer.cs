namespace WebApplication.Contents
{
    public partial class ContentsMasterPage
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder CommonMasterPage;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLink;

        protected global::SYLAREL.Web.Controls.Label DisplayLabelCultureMenu;

        protected global::System.Web.UI.WebControls.Panel PanelUnlogin;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkLogin;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkRegist;

        protected global::System.Web.UI.WebControls.Panel PanelLogined;

        protected global::SYLAREL.Web.Controls.Label LabelWelcomeMsg;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkProfile;

        protected global::SYLAREL.Web.Controls.LinkButton LinkButtonLogout;

        protected global::SYLAREL.Web.Controls.Label LabelNavi;

        protected global::System.Web.UI.WebControls.Panel PanelAdmin;

        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkEdit;

        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkAddChild;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolderCommonMasterPage;

        protected global::SYLAREL.Web.Controls.Label LabelFooter;
    }
}
