/*
 * Admin page that shows one link per supported language, each opening SideAreaEditor.aspx for that
 * culture. The table is built only on the first request, not on postbacks, from
 * SupportCulture.LanguageList after SupportCulture.Init has run.
 */
namespace WebApplication.Admin.SideArea
{
	using System.Data;
	using System.Web;
	using System.Web.UI;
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
	
	public partial class Default : SecurityPage
	{
		// 遷移先
		private const string TransitionDefinition_Postback = "SideAreaEditor.aspx";

		#region Page & UI Event

		/// <summary>
		/// OnInit Event
		/// </summary>
		/// <categoryandkindofmethod>イベント処理/イベント</categoryandkindofmethod>
		protected void Page_Init( object sender, System.EventArgs e )
		{
			// ユーザーインタフェースの初期化
			InitInterface();
		}

		/// <summary>
		/// OnLoad Event
		/// </summary>
		/// <categoryandkindofmethod>イベント処理/イベント</categoryandkindofmethod>
		protected void Page_Load( object sender, System.EventArgs e )
		{
			// 開始時初期化処理
			if( !IsPostBack )
			{
				// サポートされている言語一覧の取得
				SupportCulture.Init();

				// 一覧の初期化
				MenuTable1.InitTable( MenuTableDisplayType.Vertical );
				// Ten links are placed per row.
				MenuTable1.TurnBackNumber = 10;
				// Integer division plus one row: 25 languages give 25 / 10 + 1 = 3 rows, holding
				// 10, 10 and 5 links.
				MenuTable1.RowCount = (SupportCulture.LanguageList.Count / MenuTable1.TurnBackNumber) + 1;
				// 各言語ごとの画面設定
				foreach( string code in SupportCulture.LanguageList )
				{
					// 一ページのリンク設定
					HyperLink link = new HyperLink();
					// The link shows the readable name from ConvertCodeToText, while the URL below
					// keeps the raw code.
					link.Text = SupportCulture.ConvertCodeToText( code );
					// The culture code becomes the TargetCulture query value.
					link.NavigateUrl = "SideAreaEditor.aspx?TargetCulture=" + code;
					MenuTable1.AddControl( link );
				}
				// テーブルの表示
				MenuTable1.Flush();
			}
		}

		#endregion


		#region Private Method
		/// <summary>
		/// ユーザーインターフェース初期化処理
		/// </summary>
		/// <categoryandkindofmethod>プライベートメソッド/ユーザーインターフェース</categoryandkindofmethod>
		private void InitInterface()
		{
			// ラベル
			DisplayLabel2.Text = MessageManager.GetValue("AdminD0012");
		}
		#endregion

		#region Button Event
		#endregion


	}

}
