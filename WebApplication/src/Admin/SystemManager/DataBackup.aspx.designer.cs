namespace WebApplication.Admin.SystemManager
{
    public partial class DataBackup
    {
        protected global::SYLAREL.Web.Controls.Label DisplayLabelNotfy;

        protected global::SYLAREL.Web.Controls.ValidatorButton CustomButtonDatabase;

        protected global::SYLAREL.Web.Controls.ValidatorButton CustomButtonConfigfile;

        protected global::SYLAREL.Web.Controls.ValidatorButton CustomButtonAttach;

        protected global::SYLAREL.Web.Controls.ValidatorButton CustomButtonLog;

        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkFileManager;

        protected global::SYLAREL.Web.Controls.HyperLink CustomHyperLinkBf;
    }
}
