namespace WebApplication.Admin.SideArea
{
	public partial class Default
	{
		protected global::SYLAREL.Web.Controls.Label DisplayLabel2;

		protected global::SYLAREL.Web.Controls.MenuTable MenuTable1;
	}
}
