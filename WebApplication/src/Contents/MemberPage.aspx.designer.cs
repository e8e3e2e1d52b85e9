namespace WebApplication.Contents
{
    public partial class MemberPage
    {
        protected global::SYLAREL.Web.Controls.Label LabelProfile;
        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkChangePassword;
        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkEditInfo;
        protected global::SYLAREL.Web.Controls.Label LabelMemberFunc;
        protected global::SYLAREL.Web.Controls.HyperLink HyperLinkSchedue;
        protected global::SYLAREL.Web.Controls.Label LabelContents;
    }
}
