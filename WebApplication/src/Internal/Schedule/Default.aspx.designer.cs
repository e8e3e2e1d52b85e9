namespace WebApplication.Internal.Schedule
{
    public partial class Default
    {
        protected SYLAREL.Web.Controls.ImageCanClick ImageCanClickHelp;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkRigist;
        protected SYLAREL.Web.Controls.Calendar Calendar1;
        protected SYLAREL.Web.Controls.Label LabelGroupList;
        protected SYLAREL.Web.Controls.Label LabelSchedule;
        protected SYLAREL.Web.Controls.PageDivider PageDivider1;
    }
}
