/*
 * Master page for internal pages. It adds the stylesheet link, sets the message culture and fills
 * the signed-in user's name and the logout, home and member link texts. All of this setup runs in
 * Init, with the culture set before any message text is fetched. Logout ends the session, discards
 * the UserInfo cookie and redirects to the application root.
 */
namespace WebApplication.Internal.Common
{
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;
	using SYLAREL;
	using SYLAREL.Data;
	using SYLAREL.Web.Controls;
	using SYLAREL.Web;
	using SYLAREL.Core;
	using SYLAREL.BusinessLogic;
	using SYLAREL.Web.Validator;
	using PriteRex;
	using PriteRex.Pages;
	using PriteRex.Logic;
	
	public partial class InternalHead : PriteRex.Pages.MasterPage
	{
		// クッキー
		private const string UserInfoCookieName = "UserInfo";

		#region Page & UI Event

		/// <summary>
		/// OnInit Event
		/// </summary>
		/// <categoryandkindofmethod>イベント処理/イベント</categoryandkindofmethod>
		protected void Page_Init( object sender, System.EventArgs e )
		{
			// CSSの設定
			HtmlLink cssLink = new HtmlLink();
			cssLink.Href = "~/App_Themes/Default/InternalPage.css";
			cssLink.Attributes.Add( "rel", "stylesheet" );
			cssLink.Attributes.Add( "type", "text/css" );
			// Page.Header exists only when the page's head element runs at server; the ~ in Href
			// is resolved against the application root.
			this.Page.Header.Controls.Add( cssLink );

			// 文化圏タイプの設定
			MessageManager.CultureTarget = new System.Globalization.CultureInfo( CaSettings.PageDefaultCulture );
			// ページ表示メッセージの設定
			LabelUserName.Text = MessageManager.GetValue( "UserLoginS0042", ClientInfoContext.Current.UserPrincipal.FriendlyName );

			// ユーザーインタフェースの初期化
			InitInterface();
		}

		/// <summary>
		/// OnLoad Event
		/// </summary>
		/// <categoryandkindofmethod>イベント処理/イベント</categoryandkindofmethod>
		protected void Page_Load( object sender, System.EventArgs e )
		{
		}

		#endregion


		#region Private Method
		/// <summary>
		/// ユーザーインターフェース初期化処理
		/// </summary>
		/// <categoryandkindofmethod>プライベートメソッド/ユーザーインターフェース</categoryandkindofmethod>
		private void InitInterface()
		{
			// These texts are fetched after the culture was set, since Page_Init calls this method
			// last.
			CustomLinkButtonLogout.Text = MessageManager.GetValue("UserLoginS0006");
			HyperLinkHome.Text = MessageManager.GetValue("PageD0038");
			HyperLinkMember.Text = MessageManager.GetValue("UserLoginS0061");
		}
		#endregion

		#region Button Event

		protected void CustomLinkButtonLogout_Click( object sender, System.EventArgs e )
		{
			// Session and cookie are cleared before Response.Redirect, which ends the response, so
			// nothing placed after the redirect would run.
			Session.Abandon();
			CookieManager.CookieDiscard(UserInfoCookieName);
			Response.Redirect("~/");
		}

		#endregion

	}

}
