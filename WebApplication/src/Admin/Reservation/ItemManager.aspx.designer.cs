namespace WebApplication.Admin.Reservation
{
	public partial class ItemManager
	{
		protected global::System.Web.UI.WebControls.Button ButtonAppend;

		protected global::SYLAREL.Web.Controls.Label LabelKind;

		protected global::SYLAREL.Web.Controls.MenuTable MenuTableProduct;
	}
}
