namespace WebApplication.Admin
{
    public partial class AdminHead
    {
        protected global::SYLAREL.Web.Controls.LinkButton CustomLinkButtonLogout;

        protected global::System.Web.UI.WebControls.SiteMapPath SiteMapPathAdminPage;

        protected global::SYLAREL.Web.Controls.Label DisplayLabel1;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkCompanyInfoEditor;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkProductEditor;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkNews;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkBBS;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkReservation;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkQuann;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkPageFooter;

        protected global::SYLAREL.Web.Controls.Label LabelPlugMenu;

        protected global::SYLAREL.Web.Controls.Label DisplayLabel2;

        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkSettings;

        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkHighLevelSetting;

        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkMail;

        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkCultureManagement;

        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkUserManager;

        protected global::SYLAREL.Web.Controls.Label DisplayLabelSystem;

        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkBackup;
    }
}
