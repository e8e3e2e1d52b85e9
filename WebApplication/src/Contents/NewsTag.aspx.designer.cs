namespace WebApplication.Contents
{
    public partial class NewsTag
    {
        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolderSideMenu;

        protected global::SYLAREL.Web.Controls.Label DisplayLabelTitle;

        protected global::System.Web.UI.WebControls.ImageButton ImageButtonRss;

        protected global::SYLAREL.Web.Controls.Label LabelContent;

        protected global::SYLAREL.Web.Controls.PageDivider PageDivider1;
    }
}
