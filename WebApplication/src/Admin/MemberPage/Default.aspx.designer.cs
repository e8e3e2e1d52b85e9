namespace WebApplication.Admin.MemberPage
{
    public partial class Default
    {
        protected SYLAREL.Web.Controls.Label DisplayLabel2;
        protected SYLAREL.Web.Controls.MenuTable MenuTable1;
    }
}
