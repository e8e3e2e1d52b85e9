namespace WebApplication.Admin.NewsLetter
{
    public partial class NewsLetterManager
    {
        protected global::SYLAREL.Web.Controls.Label LabelTagList;

        protected global::SYLAREL.Web.Controls.Button ButtonAppend;

        protected global::SYLAREL.Web.Controls.SylarelGridView SylarelGridView1;

        protected global::SYLAREL.Web.Controls.PageDivider PageDivider1;
    }
}
