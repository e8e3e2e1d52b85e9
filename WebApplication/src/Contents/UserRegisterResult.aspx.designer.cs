namespace WebApplication.Contents
{
    public partial class UserRegisterResult
    {
        protected global::SYLAREL.Web.Controls.Label DisplayLabelResult;

        protected global::SYLAREL.Web.Controls.Label DisplayLabelComment;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkBack;

        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkTop;
    }
}
