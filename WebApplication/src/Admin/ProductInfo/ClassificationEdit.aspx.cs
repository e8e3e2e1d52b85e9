/*
 * Lists product classifications for the culture given in the TargetCulture query string, and lets
 * an administrator open one for editing or delete it. Page_Load first validates that culture, then
 * builds the result-page URL and the append button's URL from it. It then fills MenuTable1 with
 * one row per classification from DisplayProductKindsListBizLogic. Each row holds the name, a
 * ++Production(id)++ tag, and edit and delete buttons that carry the classification ID in their
 * UserDatas, which editButton_Click and deleteButton_Click read back. The table is rebuilt on
 * every request, so the dynamic buttons exist again on a postback when their Click events are
 * raised.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.Web.Controls;
using SYLAREL.BusinessLogic;
using PriteRex.Logic.ProductKinds;
using SYLAREL.Core;
using Label = SYLAREL.Web.Controls.Label;

namespace WebApplication.Admin.ProductInfo
{
    public class ClassificationEdit : SecurityPage
    {
        #region //プライベート変数

        /// <summary>
        /// 遷移先のURL。操作の結果を通知するページへのURLです。
        /// </summary>
        private string TransitionDefinition_OperationResult = string.Empty;

        /// <summary>
        /// クエリーストリング。文化情報(TargetCulture)が含まれます。
        /// </summary>
        private string QueryString_TargetCulture = string.Empty;

        /// <summary>
        /// プロダクション接頭辞。「++Production(商品ID)++」のように利用する。
        /// </summary>
        private const string ProductionPrefix = "Production";

        protected System.Web.UI.WebControls.Label LabelResult;
        protected System.Web.UI.WebControls.Button ButtonLargeCAppend;
        protected SYLAREL.Web.Controls.MenuTable MenuTable1;

        #endregion

        #region //プロパティ

        /// <summary>
        /// このページのマスター情報の取得処理。キャストを行います。
        /// </summary>
        public new AdminHead Master
        {
            // This is a plain cast, so if the page runs under a master page of another type,
            // reading Master throws InvalidCastException.
            get { return (AdminHead)base.Master; }
        }

        #endregion

        #region //イベントメソッド

        /// <summary>
        /// Init処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // Sets the append button's text during Init, before Load assigns its PostBackUrl.
            InitInterface();
        }

        /// <summary>
        /// Load処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Must run before the next lines, which build both URLs from
            // QueryString_TargetCulture. It throws when the culture is missing or unsupported, so
            // no URL is ever built from an unchecked value.
            initQueryString();
            // For TargetCulture=ja-JP this yields ClassificationManager.aspx?TargetCulture=ja-JP,
            // the page WebMessageBox.Show sends the user to after a successful delete.
            TransitionDefinition_OperationResult = "ClassificationManager.aspx?TargetCulture=" + QueryString_TargetCulture;

            // The append button posts to this same page with Action=append and carries the culture
            // forward, so initQueryString passes on the next request.
            ButtonLargeCAppend.PostBackUrl = "ClassificationEdit.aspx?Action=append&TargetCulture=" + QueryString_TargetCulture;

            // Runs on postbacks too, not just the first load, so the edit and delete buttons are
            // recreated with their Click handlers before ASP.NET raises their events.
            ShowClassificationList();
        }

        #endregion

        #region //プライベートメソッド

        /// <summary>
        /// 翻訳されたメッセージを表示する処理。フォーマットを行った上でメッセージを取得して画面に表示します。
        /// </summary>
        private void InitInterface()
        {
            ButtonLargeCAppend.Text = MessageManager.GetValue("AdminD0010");
        }

        /// <summary>
        /// 商品分類一覧を表示する処理。データベースにアクセスして、商品分類データを取得して、
        /// コントロール配列に表示された情報を追加して行きます。
        /// </summary>
        private void ShowClassificationList()
        {

            DisplayProductKindsListBizProcess processParm = new DisplayProductKindsListBizProcess();
            processParm.Culture = this.QueryString_TargetCulture;

            DisplayProductKindsListBizLogic bizlogic = new DisplayProductKindsListBizLogic();
            // The cast assumes Execute returns a DisplayProductKindsListBizResult for this process
            // type; the only filter passed in is the culture set above.
            DisplayProductKindsListBizResult result = (DisplayProductKindsListBizResult)bizlogic.Execute(processParm);

            this.MenuTable1.InitTable();
            // One row per classification plus one for the header; with three classifications
            // RowCount is 4.
            this.MenuTable1.RowCount = result.DataList.Count + 1;
            this.MenuTable1.TextHorizontalAlign = HorizontalAlign.Left;
            // Four matches the four header texts and the four controls added per classification
            // below.
            this.MenuTable1.TurnBackNumber = 4;
            this.MenuTable1.CssClass = "AdminTable";

            // Header texts are added only when there is at least one classification, so an empty
            // list gives a table with no header cells. The fourth header reuses the third header's
            // text key.
            if (result.DataList.Count > 0)
            {
                this.MenuTable1.AddContex(MessageManager.GetValue("AdminD0006"));
                this.MenuTable1.AddContex(MessageManager.GetValue("AdminD0179"));
                this.MenuTable1.AddContex(MessageManager.GetValue("AdminD0073"));
                this.MenuTable1.AddContex(MessageManager.GetValue("AdminD0073"));

            }

            foreach (DisplayProductKindsListBizResultElement r in result.DataList)
            {
                // 分類名を追加します。
                Label l1 = new Label();
                l1.Text = r.Name;
                this.MenuTable1.AddControl(l1);

                // プロダクション番号を追加します。
                Label l2 = new Label();
                // For a classification whose ID is 12, this label shows ++Production(12)++.
                l2.Text = "++" + ProductionPrefix + "(" + r.ID.ToString() + ")++";
                this.MenuTable1.AddControl(l2);

                // 編集ボタンを追加します。
                ValidatorButton e_button = new ValidatorButton();
                e_button.Text = MessageManager.GetValue("AdminD0008");
                // The edit button stores the ID under KindID and the delete button under ID. Each
                // handler reads back the key its own button used, so each key must stay paired
                // with its handler.
                e_button.UserDatas["KindID"] = r.ID.ToString();
                e_button.Click += new EventHandler(editButton_Click);
                this.MenuTable1.AddControl(e_button);

                // 削除ボタンを追加します。
                ValidatorButton d_button = new ValidatorButton();
                d_button.Text = MessageManager.GetValue("AdminD0031");
                d_button.UserDatas["ID"] = r.ID.ToString();
                // Only the delete button gets a ConfirmMessage; the edit button has none.
                d_button.ConfirmMessage = MessageManager.GetValue("AdminD0037");
                d_button.Click += new EventHandler(deleteButton_Click);
                this.MenuTable1.AddControl(d_button);
            }

            this.MenuTable1.Flush();
        }

        /// <summary>
        /// 分類の編集ボタンが押された際に実行される、編集用ページへの遷移処理。選択された商品分類IDをクエリーストリングに含みます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editButton_Click(object sender, EventArgs e)
        {
            // Reopens this page with Action=edit and the clicked row's ID as Cid, again carrying
            // TargetCulture forward. The sender is the ValidatorButton created for that row in
            // ShowClassificationList.
            Response.Redirect("ClassificationEdit.aspx?Action=edit&Cid=" + ((SylarelButtonBase)sender).UserDatas["KindID"] + "&TargetCulture=" + QueryString_TargetCulture);
        }

        /// <summary>
        /// 分類の削除ボタンが押された際に実行される、分類情報削除処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            PriteRex.Logic.ProductKinds.DeleteProductKindsBizProcess processParm = new PriteRex.Logic.ProductKinds.DeleteProductKindsBizProcess();
            processParm.ID = ((SylarelButtonBase)sender).UserDatas["ID"];

            PriteRex.Logic.ProductKinds.DeleteProductKindsBizLogic bizlogic = new PriteRex.Logic.ProductKinds.DeleteProductKindsBizLogic();
            BizResult result = bizlogic.Execute(processParm);

            // Only a true Result shows the AdminD0030 message and moves to
            // TransitionDefinition_OperationResult; on a false Result nothing further happens in
            // this handler.
            if (result.Result == true)
            {
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"),
                    this.TransitionDefinition_OperationResult);
            }
        }

        /// <summary>
        /// クエリーストリングの初期化を行います。
        /// </summary>
        private void initQueryString()
        {
            // Requestオブジェクトから、文化情報を取得して、クエリーストリングに格納します。
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["TargetCulture"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                { ErrorType = SYLAREL.Core.ErrorType.ContrabandInformation };

            // Stored only after the required check passes, then checked against SupportCulture.
            // Both failures throw the same AdminE0002 SylarelException, so a missing culture and
            // an unsupported one look the same to the caller.
            QueryString_TargetCulture = Request.QueryString["TargetCulture"];

            // クエリーストリングの「TargetCulture」に利用できない文化情報が入力されたとき、クエリー修正が行われた
            // ものとして、システムエラーを返します。
            if (!SupportCulture.IsSupport(QueryString_TargetCulture))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                { ErrorType = SYLAREL.Core.ErrorType.ContrabandInformation };
        }

        #endregion
    }
}
