namespace WebApplication.Admin.NewsLetter
{
    public partial class NewsSettings
    {
        protected global::SYLAREL.Web.Controls.Label LabelNewsCountInPage;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxNewsCountInPage;

        protected global::SYLAREL.Web.Controls.Button ButtonSetting;
    }
}
