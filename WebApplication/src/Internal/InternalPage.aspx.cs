/*
 * Page based on PriteRex.Pages.InternalPage whose init step calls an empty InitInterface and whose
 * load step does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using SYLAREL;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using SYLAREL.IO;
using SYLAREL.Web.Controls;
using SYLAREL.Web;

using PriteRex;
using PriteRex.Logic;

using WebApplication.WebParts;
using PriteRex.Plugin;

namespace WebApplication.Internal
{
    public partial class InternalPage : PriteRex.Pages.InternalPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            //初始化界面
            this.InitInterface();
        }
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        private void InitInterface()
        {
        }
    }
}
