/*
 * Admin page that lists reservation items in a four-column table with edit and delete buttons,
 * plus an append button. Load first parses the optional KindId query value into
 * QueryString_KindId. It then fetches every item through ReservationItemListBizLogic and rebuilds
 * the table on each request, so the created buttons exist when their click events fire. Each
 * button carries the item ID in UserDatas under ReservationId: edit redirects to ItemEdit.aspx
 * with that ID, and delete runs DeleteItemBizLogic. The append button passes the parsed KindId on
 * to ItemEdit.aspx in append mode.
 */
namespace WebApplication.Admin.Reservation
{
	using System;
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
	using PriteRex.Logic.ReservationItem;

	public partial class ItemManager : SecurityPage
	{
		// カテゴリー詳細ID
		private int QueryString_KindId = 0;

		// 遷移先
		private const string TransitionDefinition_OperationResult = "ItemManager.aspx";

		// 検索フィルター
		private const string ReservationPrefix = "Reservation";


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
			// The query string is checked before the list is built. A non-integer KindId throws a
			// user error, so no table is built; a missing one is let through.
			initQueryString();
			initItemList();
		}

		#endregion


		#region Private Method
		/// <summary>
		/// ユーザーインターフェース初期化処理
		/// </summary>
		/// <categoryandkindofmethod>プライベートメソッド/ユーザーインターフェース</categoryandkindofmethod>
		private void InitInterface()
		{
			// Only the append button gets its text here; the edit and delete buttons get literal
			// texts in initItemList.
			ButtonAppend.Text = MessageManager.GetValue( "AdminD0184" );
		}

		/// <summary>
		/// 回数券情報一覧を作成する
		/// </summary>
		/// <categoryandkindofmethod>ユーザー定義メソッド/す</categoryandkindofmethod>
		/// <returns>なし</returns>
		private void initItemList()
		{
			// 回数券情報一覧を取得する
			ReservationItemListBizLogic bizLogic = new ReservationItemListBizLogic();
			// Execute is called with no process object, and each element in DataList becomes one
			// table row.
			ReservationItemListBizResult lBizResult = ( ReservationItemListBizResult )bizLogic.Execute( null );
			// 商品表設定
			MenuTableProduct.InitTable( MenuTableDisplayType.Vertical );
			// One heading row plus one row per item, so 5 items give 6 rows; the headings are
			// added only when the list is not empty.
			MenuTableProduct.RowCount = lBizResult.DataList.Count + 1;
			MenuTableProduct.TextHorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
			// Four matches the four cells added per row: name label, ID token label, edit button,
			// delete button.
			MenuTableProduct.TurnBackNumber = 4;
			MenuTableProduct.CssClass = "AdminTable";

			// 一覧作成タイトル
			if ( lBizResult.DataList.Count > 0 )
			{
				// 一覧項目　※Index順序注意
				MenuTableProduct.AddContex( MessageManager.GetValue( "AdminD0181" ) );
				MenuTableProduct.AddContex( MessageManager.GetValue( "AdminD0179" ) );
				MenuTableProduct.AddContex( MessageManager.GetValue( "AdminD0073" ) );
				MenuTableProduct.AddContex( MessageManager.GetValue( "AdminD0073" ) );
			}

			// データリスト作成
			foreach ( ReservationItemListBizResultElement element in lBizResult.DataList )
			{
				// 回数券名称
				Label labelName = new Label();
				// The name is a read-only label; changes are made on ItemEdit.aspx through the
				// edit button.
				labelName.Text = element.Name;
				MenuTableProduct.AddControl( labelName );

				// IDは保存用タグに書き込む
				Label labelID = new Label();
				// For item ID 12 the label shows ++Reservation(12)++.
				labelID.Text = "++" + ReservationPrefix + "(" + element.ID + ")++";
				MenuTableProduct.AddControl( labelID );

				// 編集ボタン　保存用タグに回数券IDを設定
				ValidatorButton editButton = new ValidatorButton();
				editButton.Text = "編集";
				// The ID is stored as a string and read back by the click handler of the same
				// button.
				editButton.UserDatas[ "ReservationId" ] = element.ID.ToString();
				editButton.Click += new EventHandler( editButton_Click );
				MenuTableProduct.AddControl( editButton );

				// 削除ボタン　確認メッセージを追加
				ValidatorButton deleteButton = new ValidatorButton();
				deleteButton.Text = "削除";
				deleteButton.ConfirmMessage = MessageManager.GetValue( "AdminD0037" );
				deleteButton.UserDatas[ "ReservationId" ] = element.ID.ToString();
				deleteButton.Click += new EventHandler( deleteButton_Click );
				MenuTableProduct.AddControl( deleteButton );
			}

			// 一覧表示
			MenuTableProduct.Flush();
		}

		#endregion

		#region Button Event

		/// <summary>
		/// 回数券情報編集ボタンイベント
		/// </summary>
		/// <categoryandkindofmethod>ボタンイベント</categoryandkindofmethod>
		/// <returns>なし</returns>
		private void editButton_Click( object sender, System.EventArgs e )
		{
			// 回数券情報編集画面に飛ぶ
			ValidatorButton editButton = ( ValidatorButton )sender;
			// The stored ID string is appended to the query string as it is.
			Response.Redirect( "ItemEdit.aspx?ReservationId=" + editButton.UserDatas[ "ReservationId" ] );
		}

		/// <summary>
		/// 回数券情報削除ボタンイベント
		/// </summary>
		/// <categoryandkindofmethod>ボタンイベント</categoryandkindofmethod>
		/// <returns>なし</returns>
		private void deleteButton_Click( object sender, System.EventArgs e )
		{
			// 回数券情報を削除
			DeleteItemBizProcess proc = new DeleteItemBizProcess();
			ValidatorButton deleteButton = ( ValidatorButton )sender;
			proc.ID = deleteButton.UserDatas[ "ReservationId" ];
			DeleteItemBizLogic bizLogic = new DeleteItemBizLogic();
			// The table was built during Load, before this handler runs, so at this point it still
			// lists the deleted item.
			BizResult bizResult = bizLogic.Execute( proc );
			// 成功の場合
			if ( bizResult.Result )
			{
				// 一覧トップに遷移
				WebMessageBox.Show( MessageManager.GetValue( "AdminD0030" ), TransitionDefinition_OperationResult );
			}
		}

		#endregion

		#region other Event

		/// <summary>
		/// QueryStringの初期化き
		/// </summary>
		/// <categoryandkindofmethod>ボタンイベント</categoryandkindofmethod>
		/// <returns>なし</returns>
		private void initQueryString()
		{
			if ( !SYLAREL.Core.Validate.ValidateInteger( Request.QueryString[ "KindId" ], true ) )
				throw new SylarelException( MessageManager.GetValue( "AdminE0002" ) ) { ErrorType = ErrorType.UserError };
			// Convert.ToInt32 turns a missing (null) KindId into 0, so ?KindId=3 stores 3 and no
			// KindId stores 0.
			QueryString_KindId = Convert.ToInt32(Request.QueryString["KindId"]);
		}

		/// <summary>
		/// 回数券追加ボタンイベント
		/// </summary>
		/// <categoryandkindofmethod>ボタンイベント</categoryandkindofmethod>
		/// <returns>なし</returns>
		protected void ButtonAppend_Click(object sender, System.EventArgs e)
		{
			// On postback this runs after Page_Load, so QueryString_KindId holds the value parsed
			// in the same request; with no KindId the link carries KindId=0.
			Response.Redirect( "ItemEdit.aspx?Action=append&KindId=" + QueryString_KindId );
		}

		#endregion
	}

}
