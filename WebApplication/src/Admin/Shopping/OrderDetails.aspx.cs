/*
 * Shows one order to an administrator: its delivery details and total, its line items, and the
 * buyer's contact details, and lets the administrator change its status. The SalesId query value
 * is read on every request, while the three loading steps run only on the first request.
 * initOrderMaster must run before initUserInfo, because it stores the buyer's user ID in userId_,
 * which initUserInfo sends to GetUserDetailsBizLogic. ButtonChangeStatus_Click sends the same
 * SalesId, with the status chosen in DropDownListStatus, to ProcessOrderBizLogic.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.Web.Controls;
using PriteRex.Logic.Sales;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using PriteRex.Logic.UserShoppingInfo;
using Label = SYLAREL.Web.Controls.Label;

namespace WebApplication.Admin.Shopping
{
    public class OrderDetails : SecurityPage
    {
        #region //プライベート変数

        /// <summary>
        /// 遷移先のURL。操作の結果を通知するページへのURLです。
        /// </summary>
        private const string TransitionDefinition_OperationResult = "OrderListManager.aspx";

        /// <summary>
        /// クエリーストリング。取引IDが含まれます。
        /// </summary>
        private string QueryString_SalesId = string.Empty;

        /// <summary>
        /// 取引者の会員ID。購入者情報の取得に利用します。
        /// </summary>
        private string userId_ = string.Empty;

        protected SYLAREL.Web.Controls.Label Label;
        protected SYLAREL.Web.Controls.Label LabelUserNameDes;
        protected SYLAREL.Web.Controls.Label LabelUserName;
        protected SYLAREL.Web.Controls.Label LabelFuriganaDes;
        protected SYLAREL.Web.Controls.Label LabelFurigana;
        protected SYLAREL.Web.Controls.Label LabelHomePhoneDes;
        protected SYLAREL.Web.Controls.Label LabelHomePhone;
        protected SYLAREL.Web.Controls.Label LabelMobileDes;
        protected SYLAREL.Web.Controls.Label LabelMobile;
        protected SYLAREL.Web.Controls.Label LabelPcMailDes;
        protected SYLAREL.Web.Controls.Label LabelPCMail;
        protected SYLAREL.Web.Controls.Label LabelMobileMailDes;
        protected SYLAREL.Web.Controls.Label LabelMobileMail;
        protected SYLAREL.Web.Controls.Label LabelYubinDes;
        protected SYLAREL.Web.Controls.Label LabelYubin;
        protected SYLAREL.Web.Controls.Label LabelJyusyoDes;
        protected SYLAREL.Web.Controls.Label LabelJyusyo;
        protected SYLAREL.Web.Controls.Label LabelPurchaseDes;
        protected SYLAREL.Web.Controls.Label LabelPurchase;
        protected SYLAREL.Web.Controls.Label LabelArrivalTimeDes;
        protected SYLAREL.Web.Controls.Label LabelArrivalTime;
        protected SYLAREL.Web.Controls.Label LabelCommentDes;
        protected SYLAREL.Web.Controls.Label LabelRemark;
        protected SYLAREL.Web.Controls.Label LabelOrderListDes;
        protected SYLAREL.Web.Controls.MenuTable MenuTableOrderList;
        protected SYLAREL.Web.Controls.Label LabelTotalDes;
        protected SYLAREL.Web.Controls.Label LabelTotal;
        protected SYLAREL.Web.Controls.DropDownList DropDownListStatus;
        protected SYLAREL.Web.Controls.Button ButtonChangeStatus;

        #endregion

        #region //イベントメソッド

        /// <summary>
        /// Load処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks as well, because ButtonChangeStatus_Click needs
            // QueryString_SalesId and a page field starts empty on each request.
            initQueryString();

            // The labels and the order table are filled only on the first request; a status-change
            // postback works from the query string and the drop-down, not from reloaded order
            // data.
            if (!IsPostBack)
            {
                // Order matters here. initOrderMaster sets userId_, which initUserInfo reads;
                // calling initUserInfo first would query with an empty user ID.
                initOrderMaster();
                initOrderDetails();
                initUserInfo();
            }
        }

        #endregion

        #region //プライベートメソッド

        /// <summary>
        /// 取引情報の表示処理。対象の取引IDを参照し、取引情報を取得します。
        /// </summary>
        private void initOrderMaster()
        {
            GetOneOrderMasterBizProcess processParm = new GetOneOrderMasterBizProcess();

            // 一覧用のプロパティをセットします。
            processParm.SalesID = this.QueryString_SalesId;

            GetOneOrderMasterBizLogic bizlogic = new GetOneOrderMasterBizLogic();
            // The result supplies the delivery, remark and amount fields shown below, and the
            // buyer's user ID.
            GetOneOrderMasterBizResult result = (GetOneOrderMasterBizResult)bizlogic.Execute(processParm);

            //取引情報
            this.LabelArrivalTime.Text = result.ArrivalTime;
            this.LabelRemark.Text = result.Remarks;
            this.LabelJyusyo.Text = result.Address;
            this.LabelYubin.Text = result.Zipcode;
            // MonetaryAmount is assigned directly as text, while the line-item numbers below go
            // through ToString.
            this.LabelTotal.Text = result.MonetaryAmount;
            this.LabelPurchase.Text = result.PurchaseDate.ToString();
            // Kept in a field for initUserInfo; on this page the order record is the only source
            // of the buyer's ID.
            userId_ = result.UserID;
        }

        /// <summary>
        /// 取引概要の表示処理。取引概要リストに含まれる内容を取得して、画面上に表示します。
        /// </summary>
        private void initOrderDetails()
        {
            GetOneOrderDetailsBizProcess processParm = new GetOneOrderDetailsBizProcess();

            // 一覧用のプロパティをセットします。
            processParm.SalesID = this.QueryString_SalesId;

            GetOneOrderDetailsBizLogic bizlogic = new GetOneOrderDetailsBizLogic();
            GetOneOrderDetailsBizResult result = (GetOneOrderDetailsBizResult)bizlogic.Execute(processParm);

            // コントロール配列をセットします。
            MenuTableOrderList.RowCount = result.DataList.Count + 1;
            // Five matches the five header texts and the five labels added for each item.
            MenuTableOrderList.TurnBackNumber = 5;
            MenuTableOrderList.TextHorizontalAlign = HorizontalAlign.Left;
            MenuTableOrderList.AddContex(MessageManager.GetValue("ShoppingD0003"));
            // This header is a fixed Japanese literal rather than a MessageManager key, so it does
            // not follow the culture.
            MenuTableOrderList.AddContex("商品番号");
            MenuTableOrderList.AddContex(MessageManager.GetValue("ShoppingD0004"));
            MenuTableOrderList.AddContex(MessageManager.GetValue("ShoppingD0005"));
            MenuTableOrderList.AddContex(MessageManager.GetValue("ShoppingD0009"));

            // 購入者情報、備考情報以外は必ず入力されているので、nullチェックは行いません。
            foreach (GetOneOrderDetailsBizResultElement r in result.DataList)
            {

                // 商品名
                Label l1 = new Label();
                l1.Text = r.ProductName;
                MenuTableOrderList.AddControl(l1);

                // 商品番号
                Label l2 = new Label();
                l2.Text = r.ProductNumber;
                MenuTableOrderList.AddControl(l2);

                // 単価
                Label l3 = new Label();
                // Price, quantity and subtotal are shown with their default ToString formatting;
                // no currency or number format is applied here.
                l3.Text = r.ProductPrice.ToString();
                MenuTableOrderList.AddControl(l3);

                // 数量
                Label l4 = new Label();
                l4.Text = r.Amount.ToString();
                MenuTableOrderList.AddControl(l4);

                // 合計
                Label l5 = new Label();
                // The subtotal comes from the business result and is not recomputed here from
                // price and quantity.
                l5.Text = r.Subtotal.ToString();
                MenuTableOrderList.AddControl(l5);
            }

            MenuTableOrderList.Flush();

        }

        /// <summary>
        /// 購入者情報の表示。取引IDから取引者(購入者)情報を引き出し、購入者情報を画面上に表示します。
        /// </summary>
        private void initUserInfo()
        {
            GetUserDetailsBizProcess processParm = new GetUserDetailsBizProcess();

            // 一覧用のプロパティをセットします。
            processParm.UserID = this.userId_;

            GetUserDetailsBizLogic bizlogic = new GetUserDetailsBizLogic();
            // The user ID taken from the order is the only input; the result fills the buyer
            // labels below.
            GetUserDetailsBizResult result = (GetUserDetailsBizResult)bizlogic.Execute(processParm);

            // 購入者情報
            this.LabelUserName.Text = result.Simei;
            this.LabelFurigana.Text = result.Furigana;
            this.LabelPCMail.Text = result.PCMail;
            this.LabelHomePhone.Text = result.HomePhone;
            // When mobile mail or mobile number is null or empty, a fixed Japanese notice is shown
            // in its place; name, furigana, PC mail and home phone are shown exactly as returned.
            if (string.IsNullOrEmpty(result.MobileMail)) this.LabelMobileMail.Text = "ユーザーが記入提出していません。";
            else this.LabelMobileMail.Text = result.MobileMail;
            if (string.IsNullOrEmpty(result.Mobile)) this.LabelMobile.Text = "ユーザーが記入していません。";
            else this.LabelMobile.Text = result.Mobile;
        }

        /// <summary>
        /// クエリーストリングの初期化を行います。
        /// </summary>
        private void initQueryString()
        {
            // Only presence is checked. Null and empty values throw ContrabandInformation, and any
            // non-empty value is passed on to the business logic unchanged.
            if (string.IsNullOrEmpty(Request.QueryString["SalesId"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                { ErrorType = SYLAREL.Core.ErrorType.ContrabandInformation };

            this.QueryString_SalesId = Request.QueryString["SalesId"];
        }

        /// <summary>
        /// 状態変更ボタンがクリックされた際に、処理を実行する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonChangeStatus_Click(object sender, EventArgs e)
        {

            ProcessOrderBizProcess processParm = new ProcessOrderBizProcess();

            // 状態変更用のプロパティをセットします。
            processParm.SalesID = this.QueryString_SalesId;
            // The status is sent as the drop-down's SelectedValue string; this page does not check
            // it further.
            processParm.Status = this.DropDownListStatus.SelectedValue;

            ProcessOrderBizLogic bizlogic = new ProcessOrderBizLogic();
            BizResult result = bizlogic.Execute(processParm);

            // On success the message box leads to OrderListManager.aspx; a false Result produces
            // nothing from this handler.
            if (result.Result == true)
            {
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"),
                    TransitionDefinition_OperationResult);
            }
        }
        #endregion
    }
}
