namespace WebApplication.Contents
{
    public partial class Forum
    {
        protected global::System.Web.UI.WebControls.PlaceHolder MiddlePagePlaceHolder;
    }
}
