/*
 * Entry point of the internal area that only forwards: a logged-in user is redirected to
 * InternalPage.aspx, and any other request raises a Security exception, so the page itself never
 * renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PriteRex;
using PriteRex.Logic.Products;
using PriteRex.Pages;
using SYLAREL.Web.Controls;
using SYLAREL.Core;
using SYLAREL.Security;

namespace WebApplication.Internal
{
    /// <summary>
    /// バックエンド操作画面
    /// </summary>
    public class Default : NormalPage
    {
        /// <summary>
        /// 処理シーケンスを遷移先で識別するための定義を定義します。（ポストバック値）
        /// </summary>
        private const string TransitionDefinition_Postback = @"~/Internal/InternalPage.aspx";

        protected HtmlHead Head1;
        protected HtmlForm form1;

        /// <summary>
        /// 画面表示処理を行います
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Login state is read from ClientInfoContext.Current.UserPrincipal.IsLogined, the same
            // flag the product list checks before a purchase.
            if (ClientInfoContext.Current.UserPrincipal.IsLogined)
            {
                Response.Redirect(TransitionDefinition_Postback);
            }
            else
            {
                throw new SylarelException("[Internal.Default.aspx]") { ErrorType = ErrorType.Security };
            }
        }

    }
}
