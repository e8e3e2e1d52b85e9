/*
 * Admin page that lists newsletter tags in a four-column table and lets the user rename, delete or
 * add tags. Init fills the fixed label and button texts. Load fetches all tags through
 * ListTagsBizLogic and rebuilds the table on every request, postbacks included, so the created
 * buttons exist when their click events are raised. Each row holds a name text box, a label of
 * placeholder tokens and two buttons that carry the tag ID in UserDatas. The update handler finds
 * its row's text box through the RowIndex stored on its button, and delete removes a tag only when
 * no news uses it.
 */
namespace WebApplication.Admin.NewsLetter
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
	using PriteRex.Logic.NewsLetter.NewsTags;
	using PriteRex.Logic.NewsLetter.News;

	public partial class NewsTagsManager : SecurityPage
	{
		// 遷移先
		private const string TransitionDefinition_OperationResult = "NewsTagsManager.aspx";

		/// <summary>
		/// Prefixes for the placeholder tokens built in InitTagsList; NewsLetter is used for two
		/// token forms and Document for the third.
		/// </summary>
		private const string NewsLetterPrefix = "NewsLetter";
		private const string DocumentPrefix = "Document";

		#region Page & UI Event

		/// <summary>
		/// OnInit Event
		/// </summary>
		/// <categoryandkindofmethod>イベント処理/イベント</categoryandkindofmethod>
		protected void Page_Init(object sender, System.EventArgs e)
		{
			// ユーザーインタフェースの初期化
			InitInterface();
		}

		/// <summary>
		/// OnLoad Event
		/// </summary>
		/// <categoryandkindofmethod>イベント処理/イベント</categoryandkindofmethod>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// タブ一覧の初期化
			InitTagsList();
		}

		#endregion


		#region Private Method
		/// <summary>
		/// ユーザーインターフェース初期化処理
		/// </summary>
		/// <categoryandkindofmethod>プライベートメソッド/ユーザーインターフェース</categoryandkindofmethod>
		private void InitInterface()
		{
			// The same AdminD0120 text also heads the name column of the tag table.
			DisplayLabelTagName.Text = MessageManager.GetValue( "AdminD0120" );
			CustomButtonAddTag.Text = MessageManager.GetValue( "AdminD0036" );
			LabelTitle.Text = "新しいタブを追加する";
		}

		/// <summary>
		/// タブ一覧を作成する
		/// </summary>
		/// <categoryandkindofmethod>ユーザー定義メソッド/す</categoryandkindofmethod>
		/// <returns>なし</returns>
		private void InitTagsList()
		{
			// ニュースレタータグ情報一覧を取得する
			ListTagsBizLogic bizLogic = new ListTagsBizLogic();
			// Execute gets no process object, and its result is cast to ListTagsBizResult, whose
			// DataList drives both the row count and the loop below.
			ListTagsBizResult lBizResult = ( ListTagsBizResult )bizLogic.Execute( null );
			// ニュースレタータグ情報設定
			MenuTableNewsTagList.InitTable( MenuTableDisplayType.Vertical );
			// One heading row plus one row per tag, so 3 tags give 4 rows; the headings are added
			// only when at least one tag exists.
			MenuTableNewsTagList.RowCount = lBizResult.DataList.Count + 1;
			// Four matches the four cells added for the headings and for each tag: name box, token
			// label, update button, delete button.
			MenuTableNewsTagList.TurnBackNumber = 4;
			MenuTableNewsTagList.CssClass = "AdminTable";

			// 一覧作成タイトル
			if ( lBizResult.DataList.Count > 0 )
			{
				// 一覧項目　※Index順序注意
				MenuTableNewsTagList.AddContex( MessageManager.GetValue( "AdminD0120" ) );
				MenuTableNewsTagList.AddContex( MessageManager.GetValue( "AdminD0179" ) );
				// The two AdminD0073 headings sit over the update and delete button columns.
				MenuTableNewsTagList.AddContex( MessageManager.GetValue( "AdminD0073" ) );
				MenuTableNewsTagList.AddContex( MessageManager.GetValue( "AdminD0073" ) );
			}

			// データリスト作成
			int rowIndex = 1;
			// rowIndex starts at 1 because row 0 holds the headings.
			foreach ( ListTagsBizResultElement element in lBizResult.DataList )
			{
				// タグ名称
				TextBox name = new TextBox();
				// The editable name box is always the first cell of its row; updateButton_Click
				// reads it back from column 0.
				name.Text = element.TagName;
				MenuTableNewsTagList.AddControl( name );

				// IDは保存用タグに書き込む
				Label id = new Label();
				// For TagID 7 this gives three tokens separated by line breaks: ++NewsLetter(7)++,
				// ++NewsLetter(7,<AdminD0180 text>)++ and ++Document(7)++.
				id.Text = "++" + NewsLetterPrefix + "(" + element.TagID + ")++<br />" +
									"++" + NewsLetterPrefix + "(" + element.TagID + "," + MessageManager.GetValue( "AdminD0180" ) + ")++<br />" +
									"++" + DocumentPrefix + "(" + element.TagID + ")++";
				MenuTableNewsTagList.AddControl( id );

				// 修正ボタン
				ValidatorButton updateButton = new ValidatorButton();
				updateButton.UserDatas[ "TagID" ] = element.TagID;
				// Stored as a string and parsed back with int.Parse in updateButton_Click.
				updateButton.UserDatas[ "RowIndex" ] = rowIndex.ToString();
				updateButton.Text = MessageManager.GetValue( "AdminD0112" );
				// Handlers are attached during Load, which runs before postback events are raised,
				// so the click reaches this handler.
				updateButton.Click += new EventHandler( updateButton_Click );
				MenuTableNewsTagList.AddControl( updateButton );

				// 削除ボタン　確認メッセージを追加
				ValidatorButton delButton = new ValidatorButton();
				delButton.UserDatas[ "TagID" ] = element.TagID;
				delButton.ConfirmMessage = MessageManager.GetValue( "AdminD0037" );
				delButton.Text = MessageManager.GetValue( "AdminD0031" );
				delButton.Click += new EventHandler( delButton_Click );
				MenuTableNewsTagList.AddControl( delButton );

				rowIndex++;
			}

			// 一覧表示
			MenuTableNewsTagList.Flush();
		}

		#endregion

		#region Button Event

		/// <summary>
		/// タグ削除ボタンイベント
		/// </summary>
		/// <categoryandkindofmethod>ボタンイベント</categoryandkindofmethod>
		/// <returns>なし</returns>
		private void delButton_Click( object sender, System.EventArgs e )
		{
			//データ数をカウントする
			GetNewsCountBizProcess countBizProcess = new GetNewsCountBizProcess();
			ValidatorButton delButton = ( ValidatorButton )sender;
			countBizProcess.TagID = delButton.UserDatas[ "TagID" ];
			GetNewsCountBizLogic countBizLogic = new GetNewsCountBizLogic();
			// ResultData holds the count of news linked to the tag; Convert.ToInt32 turns a null
			// ResultData into 0, which lets the delete go ahead.
			BizResult countBizResult = countBizLogic.Execute( countBizProcess );
			// データがない場合
			if ( Convert.ToInt32(countBizResult.ResultData) == 0 )
			{
				// ニュースレタータグを削除
				DelTagBizProcess bizProcess = new DelTagBizProcess();
				bizProcess.TagID = delButton.UserDatas[ "TagID" ];
				DelTagBizLogic bizLogic = new DelTagBizLogic();
				// On success the page redirects to itself so the list is rebuilt without the tag.
				BizResult bizResult = bizLogic.Execute( bizProcess );
				// 成功の場合
				if ( bizResult.Result )
				{
					// 一覧トップに遷移
					Response.Redirect( TransitionDefinition_OperationResult );
				}
			}
			else
			{
				// A tag still used by news is kept and only this message is shown.
				WebMessageBox.Show( MessageManager.GetValue( "AdminN0006" ) );
			}
		}

		/// <summary>
		/// タグ修正ボタンイベント
		/// </summary>
		/// <categoryandkindofmethod>ボタンイベント</categoryandkindofmethod>
		/// <returns>なし</returns>
		private void updateButton_Click( object sender, System.EventArgs e )
		{
			// インデックスを取得
			ValidatorButton btn = ( ValidatorButton )sender;
			// For the second tag RowIndex is 2, so its name box is the cell at row 2, column 0.
			int rowIndex = int.Parse(btn.UserDatas[ "RowIndex" ]);

			// タグ情報を修正
			UpdateTagBizProcess bizProcess = new UpdateTagBizProcess();
			bizProcess.TagID = btn.UserDatas[ "TagID" ];
			// The cast relies on column 0 holding the TextBox added first for each row; its posted
			// text becomes the new name.
			bizProcess.TagName = ( ( TextBox )MenuTableNewsTagList.GetCellControl( rowIndex, 0 ) ).Text;
			UpdateTagBizLogic bizLogic = new UpdateTagBizLogic();
			BizResult bizResult = bizLogic.Execute( bizProcess );
			// 成功の場合
			if ( bizResult.Result )
			{
				// 一覧トップに遷移
				WebMessageBox.Show( MessageManager.GetValue( "AdminD0030" ), TransitionDefinition_OperationResult );
			}
		}

		#endregion

		#region Button Event

		/// <summary>
		/// 新規タグ追加ボタンイベント
		/// </summary>
		/// <categoryandkindofmethod>ボタンイベント</categoryandkindofmethod>
		/// <returns>なし</returns>
		protected void CustomButtonAddTag_Click(object sender, System.EventArgs e)
		{
			// タグを追加
			InsertTagBizProcess bizProcess = new InsertTagBizProcess();
			bizProcess.TagName = CustomTextBoxTagName.Text;
			InsertTagBizLogic bizLogic = new InsertTagBizLogic();
			// The table was built during Load, before this handler runs, so at this point it does
			// not yet contain the new tag.
			BizResult bizResult = bizLogic.Execute( bizProcess );
			// 成功の場合
			if ( bizResult.Result )
			{
				// 一覧トップに遷移
				WebMessageBox.Show( MessageManager.GetValue( "AdminD0030" ), TransitionDefinition_OperationResult );
			}
		}

		#endregion
	}

}
