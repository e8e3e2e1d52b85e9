/*
 * Admin page that creates a new top-level product classification or edits an existing one for the
 * culture named by the TargetCulture query value, choosing the mode from the Action and Cid query
 * values. Every request first validates the culture, builds the return address to
 * ClassificationManager.aspx and resets all labels, and only then applies the mode logic, so any
 * button text set for append overrides the default. In edit mode the fields are filled from
 * GetProductKindsDetailsBizLogic on the first request only, so postbacks keep what the user typed.
 * The update button sends the fields, plus any image path posted in the xImagePath form field, to
 * the insert or update logic. The delete button clears the stored link image of the classification
 * named by Cid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.Web.Controls;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.BusinessLogic;
using PriteRex.Logic.ProductKinds;

namespace WebApplication.Admin.ProductInfo
{
    public class ClassificationAppend : SecurityPage
    {
        #region 表示定義
        protected System.Web.UI.WebControls.Label LabelName;
        protected SYLAREL.Web.Controls.TextBox CustomTextBox1;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Label LabelDetails;
        protected SYLAREL.Web.Controls.TextBox CustomTextBox2;
        protected SYLAREL.Web.Controls.Label DisplayLabelKeyword;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxKeyword;
        protected SYLAREL.Web.Controls.Label DisplayLabelOrder;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxOrder;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator1;
        protected SYLAREL.Web.Controls.Label DisplayLabelImageNotfiy;
        protected SYLAREL.Web.Controls.Label DisplayLabelLinkImage;
        protected ImageView ImageView1;
        protected ValidatorButton CustomButtonDeleteLinkImage;
        protected SYLAREL.Web.Controls.Button CustomButtonUpdate;
        #endregion

        #region クエリ
        /// <summary>
        /// Holds the validated TargetCulture value, filled by initQueryString at the start of every
        /// Page_Load; it is used for the return address and as the culture of a new classification.
        /// </summary>
        string QueryString_TargetCulture = string.Empty;
        #endregion

        /// <summary>
        /// The stored link image, written into the xImagePath field, so that saving keeps it
        /// </summary>
        protected string linkImage_ = string.Empty;

        #region 画面遷移定義
        /// <summary>
        /// Return address passed to WebMessageBox.Show after a successful save. For example,
        /// TargetCulture=en gives ClassificationManager.aspx?TargetCulture=en. It is rebuilt on
        /// each load because it depends on the query value.
        /// </summary>
        string TransitionDefinition_OperationResult = string.Empty;
        #endregion

        #region 生成

        /// <summary>
        /// Typed view of the master page that shadows Page.Master with a cast to AdminHead; the
        /// cast throws if the page runs under any other master type.
        /// </summary>
        public new AdminHead Master
        {
            get
            {
                return (AdminHead)base.Master;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            //クエリストリングの初期化
            initQueryString();
            //操作結果表示画面へ遷移させるための値
            TransitionDefinition_OperationResult = @"ClassificationManager.aspx?TargetCulture=" + QueryString_TargetCulture;
            //画面の表示初期化
            InitInterface();
            //アイテム編集
            if (Request.QueryString["Action"] != null && Request.QueryString["Cid"] != null)
            {
                // Action is compared case-sensitively, so a value such as "Edit" matches neither
                // branch and the page keeps only the InitInterface defaults.
                if (Request.QueryString["Action"].Equals("edit"))
                {
                    //編集するアイテムのデータから画面を初期化する
                    if (!IsPostBack)
                    {
                        // Guarded by IsPostBack so that on a postback the values restored from the
                        // posted form are not overwritten by the stored ones before the click
                        // handler reads them.
                        InitPage();
                    }
                }
                else if (Request.QueryString["Action"].Equals("append"))
                {
                    //[AdminD0036の項目は大分類追加]と"項目修正"でCustomButtonUpdateは分ける。
                    CustomButtonUpdate.Text = MessageManager.GetValue("AdminD0036");
                }
            }
            else
                //大分類追加ではCidを指定しない
                if (Request.QueryString["Action"] != null && Request.QueryString["Cid"] == null)
                {
                    // Any Action value without a Cid lands here, not only append.
                    if (!IsPostBack)
                    {
                        CustomButtonUpdate.Text = MessageManager.GetValue("AdminD0036");
                    }
                }
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// 画面のインターフェースデータを初期化します。
        /// </summary>
        private void InitInterface()
        {
            LabelName.Text = MessageManager.GetValue("AdminD0006");
            LabelDetails.Text = MessageManager.GetValue("AdminD0007");
            DisplayLabelOrder.Text = MessageManager.GetValue("AdminD0071");
            DisplayLabelKeyword.Text = MessageManager.GetValue("AdminD0046");
            DisplayLabelLinkImage.Text = MessageManager.GetValue("AdminD0061");
            // This is the default button text, and Page_Load replaces it in the append cases, so
            // InitInterface must run before those checks.
            CustomButtonUpdate.Text = MessageManager.GetValue("AdminD0008");
            DisplayLabelImageNotfiy.Text = MessageManager.GetValue("AdminC0002");
            CustomButtonDeleteLinkImage.Text = MessageManager.GetValue("AdminD0124");
            CustomButtonDeleteLinkImage.ConfirmMessage = MessageManager.GetValue("AdminD0037");
        }
        /// <summary>
        /// 画面の初期情報を設定します。
        /// </summary>
        private void InitPage()
        {
            //ビジネスロジックのパラメータを設定
            var bp = new GetProductKindsDetailsBizProcess();
            //編集対象の大分類IDを代入する
            bp.ID = Request.QueryString["Cid"];
            var bl = new GetProductKindsDetailsBizLogic();
            var br = (GetProductKindsDetailsBizResult)bl.Execute(bp);
            //結果を設定
            CustomTextBox1.Text = br.Name;
            CustomTextBox2.Text = br.Details;
            CustomTextBoxOrder.Text = br.KindOrder;
            CustomTextBoxKeyword.Text = br.MetaKeyword;
            ImageView1.ImageUrl = br.LinkImage;
            // ImageView1 receives the stored value as is, while linkImage_ holds it after
            // StringUtility.StringDecode.
            linkImage_ = StringUtility.StringDecode(br.LinkImage);
            // With no stored image the delete button is disabled, since DeleteLinkImageBizLogic
            // would have nothing to remove.
            if (string.IsNullOrEmpty(br.LinkImage))
            {
                CustomButtonDeleteLinkImage.Enabled = false;
            }
            else
            {
                CustomButtonDeleteLinkImage.Enabled = true;
            }
        }
        #endregion



        #region 画面ボタンで動くほか
        /// <summary>
        /// Adding needs Action=append with no Cid, and editing needs Action=edit with a Cid; any
        /// other combination, such as append with a Cid, saves nothing.
        /// </summary>
        protected void CustomButtonUpdate_Click(object sender, EventArgs e)
        {
            //大分類を追加する
            if (Request.QueryString["Action"].Equals("append") && Request.QueryString["Cid"] == null)
            {
                AddLargeClassification();
            }
            //大分類編集する
            else if (Request.QueryString["Action"].Equals("edit") && Request.QueryString["Cid"] != null)
            {
                EditClassificationContent();
            }
        }
        /// <summary>
        /// 大分類を追加する
        /// </summary>
        private void AddLargeClassification()
        {
            //ビジネスロジックのパラメータを設定
            var bp = new InsertProductKindsBizProcess();
            bp.KindName = CustomTextBox1.Text;
            bp.Details = CustomTextBox2.Text;
            bp.KindOrder = CustomTextBoxOrder.Text;
            bp.Culture = QueryString_TargetCulture;
            bp.MetaKeyword = CustomTextBoxKeyword.Text;

            //イメージリンク画像を画像管理より取得して、Formが受け取った値を取って処理
            if (!string.IsNullOrEmpty(Request.Form["xImagePath"]))
            {
                // When the form field is empty, bp.LinkImage is never assigned, so the new
                // classification gets whatever value the process object starts with.
                bp.LinkImage = Request.Form["xImagePath"];
            }

            //ビジネスロジックを実行
            var br = new InsertProductKindsBizLogic().Execute(bp);
            //操作に成功したかで処理を分岐します
            if (br.Result)
            {
                // On success a message is shown and the browser moves to the manager page; on
                // failure nothing is shown and the posted page stays.
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }
        /// <summary>
        /// 大分類を編集処理
        /// </summary>
        private void EditClassificationContent()
        {
            //ビジネスロジックのパラメータを設定
            var bp = new UpdateProductKindsBizProcess();
            bp.ID = Request.QueryString["Cid"];
            bp.KindName = CustomTextBox1.Text;
            bp.Details = CustomTextBox2.Text;
            bp.KindOrder = CustomTextBoxOrder.Text;
            bp.MetaKeyword = CustomTextBoxKeyword.Text;

            //編集画面の「編集する」を押して、イメージリンク画像を画像管理より取得して
            if (!string.IsNullOrEmpty(Request.Form["xImagePath"]))
            {
                bp.LinkImage = Request.Form["xImagePath"];
            }
            else
            {
                // Unlike the add path, an empty xImagePath is sent as an explicit empty string
                // rather than being left unassigned.
                bp.LinkImage = "";
            }

              var bl = new UpdateProductKindsBizLogic();
            //ビジネスロジックを実行
            var br = bl.Execute(bp);
            //操作に成功したかで処理を分岐します
            if (br.Result)
            {
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }

        protected void CustomButtonDeleteLinkImage_Click(object sender, EventArgs e)
        {
            var bp = new DeleteLinkImageBizProcess();
            // Takes the Cid query value directly, so it is null when the page was opened without
            // one.
            bp.ID = Request.QueryString["Cid"];
            var bl = new DeleteLinkImageBizLogic();
            var br = bl.Execute(bp);
            if (br.Result)
            {
                // On success the preview is cleared, and the message carries no return address, so
                // the user stays on this page.
                ImageView1.ImageUrl = "";
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"));
            }
        }
        #endregion



        #region クエリ情報生成
        /// <summary>
        /// Both failures, a missing TargetCulture and a culture rejected by
        /// SupportCulture.IsSupport, throw the same OperationError message.
        /// </summary>
        private void initQueryString()
        {
            //遷移先を識別するためのキー情報
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["TargetCulture"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };
            QueryString_TargetCulture = Request.QueryString["TargetCulture"];

            if (!SupportCulture.IsSupport(QueryString_TargetCulture))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };

        }
        #endregion
    }
}
