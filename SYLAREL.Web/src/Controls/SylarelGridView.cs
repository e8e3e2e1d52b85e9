/*
 * Grid view that pages itself: when a page change is requested it moves to the new page index and
 * binds its data again, so pages need no handler of their own.
 */
namespace SYLAREL.Web.Controls
{
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    [ToolboxData("<{0}:SylarelGridView runat=server></{0}:SylarelGridView>")]
    [DefaultProperty("Text")]
    public class SylarelGridView : GridView
    {
        protected override void OnPageIndexChanging(GridViewPageEventArgs e)
        {
            base.OnPageIndexChanging(e);
            base.PageIndex = e.NewPageIndex;
            base.DataBind();
        }
    }
}
