/*
 * Master page code-behind with an empty load handler, so it adds no logic beyond its base class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PriteRex.Pages;

namespace WebApplication.Contents.Common
{
    public partial class HeadMasterPage : PriteRex.Pages.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
