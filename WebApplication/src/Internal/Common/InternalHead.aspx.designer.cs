namespace WebApplication.Internal.Common
{
	public partial class InternalHead
	{
		protected global::SYLAREL.Web.Controls.Label LabelUserName;

		protected global::SYLAREL.Web.Controls.HyperLink HyperLinkHome;

		protected global::SYLAREL.Web.Controls.HyperLink HyperLinkMember;

		protected global::SYLAREL.Web.Controls.LinkButton CustomLinkButtonLogout;

		protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
	}
}
