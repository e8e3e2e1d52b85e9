/*
 * Shows the order confirmation for a logged-in member and places the order. Page_Init adds the
 * skin's product stylesheet, sets captions, pushes browser history forward, and fills the delivery
 * details from the OrderInfo cookie and the session. InitPage lists the ShoppingCart cookie, whose
 * keys are product IDs and whose values are quantities, looks up each price, and stores the total
 * in the session. The submit handler rechecks stock, decreases it and inserts the order in one
 * SylarelTransaction, then clears both cookies, mails the details and redirects to a result page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PriteRex;
using PriteRex.Logic.Products;
using PriteRex.Logic.Sales;
using PriteRex.Logic.UserShoppingInfo;
using PriteRex.Utility;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using SYLAREL.Web;
using SYLAREL.Web.Controls;
using Label = SYLAREL.Web.Controls.Label;

namespace WebApplication.Contents
{
    public partial class Checkout : PriteRex.Pages.NormalMemberPage
    {
        /// <summary>
        /// 買い物カートのクッキー名
        /// </summary>
        private const string ShoppingCartCookieName = "ShoppingCart";


        /// <summary>
        /// Cookie with the delivery details, read by the keys ArrivalTime and Remarks here and
        /// again when the order is written.
        /// </summary>
        private const string OrderInfoCookieName = "OrderInfo";

        protected void Page_Init(object sender, EventArgs e)
        {
            HtmlLink link = new HtmlLink();
            link.Href = CaSettings.SkinDirectory + "Product.css";
            link.Attributes.Add("rel", "stylesheet");
            link.Attributes.Add("type", "text/css");
            Page.Header.Controls.Add(link);


            InitInterface();

            // If the browser comes back to this page through its history, the script moves forward
            // again, which keeps Back from reshowing the confirmation.
            Page.ClientScript.RegisterStartupScript(GetType(), UniqueID, "javascript:window.history.forward(1);", true);

            CookieManager manager = new CookieManager(OrderInfoCookieName);

            LabelArrivalTime.Text = manager.GetValue("ArrivalTime");
            LabelRemark.Text = manager.GetValue("Remarks");

            // Zip code and address come from the session, not the cookie; the submit handler
            // writes the same session values into the order.
            LabelYubin.Text = CaSession.ZipCode;
            LabelJyusyo.Text = CaSession.Jyusyo;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // InitPage also runs on postbacks, so the table is rebuilt and ShoppingMonetaryAmount
            // refreshed before CustomButtonSubmit_Click runs.
            InitPage();
        }

        private void InitInterface()
        {
            LabelTotalDes.Text = MessageManager.GetValue("ShoppingD0006");
            ButtonSubmit.Text = MessageManager.GetValue("ShoppingD0014");
        }

        private void InitPage()
        {
            CookieManager manager = new CookieManager(ShoppingCartCookieName);
            Dictionary<string, string> dict = manager.GetAllValue();

            // One header row plus one row per cart entry; for example, three products give four
            // rows. Each row gets four cells: the four captions below, and four labels per
            // product.
            MenuTableOrderList.RowCount = dict.Count + 1;
            MenuTableOrderList.TurnBackNumber = 4;
            MenuTableOrderList.TextHorizontalAlign = HorizontalAlign.Left;

            MenuTableOrderList.AddContex(MessageManager.GetValue("ShoppingD0003"));
            MenuTableOrderList.AddContex(MessageManager.GetValue("ShoppingD0004"));
            MenuTableOrderList.AddContex(MessageManager.GetValue("ShoppingD0005"));
            MenuTableOrderList.AddContex(MessageManager.GetValue("ShoppingD0009"));

            decimal total = .0m;
            foreach (string str in dict.Keys)
            {
                GetProductDetailsBizProcess process = new GetProductDetailsBizProcess();
                process.ID = str;
                GetProductDetailsBizLogic logic = new GetProductDetailsBizLogic();
                GetProductDetailsBizResult result = (GetProductDetailsBizResult)logic.Execute(process);

                Label labelPname = new Label();
                labelPname.Text = result.Name;
                MenuTableOrderList.AddControl(labelPname);

                Label labelPrice = new Label();
                labelPrice.Text = result.Price.ToString();
                MenuTableOrderList.AddControl(labelPrice);

                Label labelCount = new Label();
                labelCount.Text = dict[str];
                MenuTableOrderList.AddControl(labelCount);


                Label labelSubtotal = new Label();
                // int.Parse throws on a quantity that is not a number. Example: price 1200 and
                // quantity 3 give a subtotal of 3600, which is added to total.
                decimal subtotal = result.Price * int.Parse(labelCount.Text);
                labelSubtotal.Text = subtotal.ToString();
                MenuTableOrderList.AddControl(labelSubtotal);
                total += subtotal;

            }
            MenuTableOrderList.Flush();

            LabelTotal.Text = total.ToString();

            // The submit handler stores this session value as the order's MonetaryAmount instead
            // of recomputing it.
            CaSession.ShoppingMonetaryAmount = total;
        }

        protected void CustomButtonSubmit_Click(object sender, EventArgs e)
        {
            // A single transaction covers every stock decrease and the order insert; only the
            // success branch below commits it.
            SylarelTransaction transaction = new SylarelTransaction();

            CookieManager manager = new CookieManager(OrderInfoCookieName);
            GetUserDetailsBizProcess process1 = new GetUserDetailsBizProcess();
            process1.UserID = ClientInfoContext.Current.UserPrincipal.UserName;
            GetUserDetailsBizLogic logic1 = new GetUserDetailsBizLogic();
            GetUserDetailsBizResult result1 = (GetUserDetailsBizResult)logic1.Execute(process1);


            // The mail body is built alongside the order but is sent only after the commit.
            StringBuilder mailContent = new StringBuilder();

            mailContent.Append("氏名：" + result1.Simei);
            mailContent.Append(Environment.NewLine);
            mailContent.Append("フリガナ：" + result1.Furigana);
            mailContent.Append(Environment.NewLine);
            mailContent.Append("電話番号：" + result1.HomePhone);
            mailContent.Append(Environment.NewLine);
            mailContent.Append("PCメール：" + result1.PCMail);
            mailContent.Append(Environment.NewLine);
            mailContent.Append("携帯番号：" + result1.Mobile);
            mailContent.Append(Environment.NewLine);
            mailContent.Append("携帯メール：" + result1.MobileMail);
            mailContent.Append(Environment.NewLine);
            mailContent.Append("ユーザーID：" + ClientInfoContext.Current.UserPrincipal.UserName);
            mailContent.Append(Environment.NewLine);


            InsertOrdersSalesBizProcess process = new InsertOrdersSalesBizProcess();
            process.Address = CaSession.Jyusyo;
            process.Zipcode = CaSession.ZipCode;
            process.UserID = ClientInfoContext.Current.UserPrincipal.UserName;
            process.ArrivalTime = manager.GetValue("ArrivalTime");
            // The purchase time is the server's local clock; the same value appears in the mail.
            process.PurchaseDate = DateTime.Now;
            process.Remarks = manager.GetValue("Remarks");
            process.MonetaryAmount = CaSession.ShoppingMonetaryAmount.ToString();

            mailContent.Append("新しい注文があります");
            mailContent.Append(Environment.NewLine);
            mailContent.Append("注文受付時間：" + process.PurchaseDate.ToString());
            mailContent.Append(Environment.NewLine);
            mailContent.Append("郵便：" + CaSession.ZipCode);
            mailContent.Append(Environment.NewLine);
            mailContent.Append("アドレス：" + CaSession.Jyusyo);
            mailContent.Append(Environment.NewLine);
            mailContent.Append("希望到着時間帯：" + process.ArrivalTime);
            mailContent.Append(Environment.NewLine);

            CookieManager manager1 = new CookieManager(ShoppingCartCookieName);
            Dictionary<string, string> dict = manager1.GetAllValue();

            // i numbers the items in the mail, starting at 1.
            int i = 1;
            mailContent.Append("注文リスト：");
            mailContent.Append(Environment.NewLine);
            mailContent.Append(Environment.NewLine);
            foreach (string str in dict.Keys)
            {
                // Convert.ToInt32 throws on non-numeric cookie values, before any stock check is
                // made for this item.
                int amount = Convert.ToInt32(dict[str]);
                GetProductDetailsBizProcess productProcess = new GetProductDetailsBizProcess();
                productProcess.ID = str;
                GetProductDetailsBizLogic productLogic = new GetProductDetailsBizLogic();
                GetProductDetailsBizResult result = (GetProductDetailsBizResult)productLogic.Execute(productProcess);

                // This first check uses stock read through a separate logic object. Returning here
                // skips the commit, so decreases already made for earlier items are not committed.
                if (amount > result.StockCount)
                {
                    WebMessageBox.Show("商品：" + result.Name + "の在庫数が足りません");
                    return;
                }
                // This rejects quantities such as 0 or -2. It comes after the stock check, which a
                // negative quantity always passes, so this check is what catches it.
                if (!(amount > 0))
                {
                    WebMessageBox.Show("商品：" + result.Name + "の注文が正しくありません");
                    return;
                }

                UpdateStockCountBizProcess process2 = new UpdateStockCountBizProcess();
                process2.ID = str;
                process2.StockDecrease = amount;
                UpdateStockCountBizLogic logic2 = new UpdateStockCountBizLogic();

                // Joining puts the decrease into the shared transaction, so it is undone together
                // with the order if no commit happens.
                logic2.JoinTransaction(transaction);

                // Another order may have taken the stock since the check above.
                if (!logic2.Execute(process2).Result)
                {
                    WebMessageBox.Show("商品：" + result.Name + "の在庫数が足りません");
                    return;
                }

                InsertOrdersDetailsBizProcessElement element = new InsertOrdersDetailsBizProcessElement();
                element.ProductID = str;
                element.Amount = amount;
                // The subtotal is price times quantity; for example, 500 × 2 = 1000.
                element.Subtotal = result.Price * amount;

                mailContent.Append("注文" + i.ToString() + ":");
                mailContent.Append(Environment.NewLine);
                mailContent.Append("商品番号 : " + result.ProductID);
                mailContent.Append(Environment.NewLine);
                mailContent.Append("商品名 : " + result.Name);
                mailContent.Append(Environment.NewLine);
                mailContent.Append("値段 : " + result.Price);
                mailContent.Append(Environment.NewLine);
                mailContent.Append("注文個数 : " + element.Amount);
                mailContent.Append(Environment.NewLine);
                mailContent.Append("--------------------------");
                mailContent.Append(Environment.NewLine);
                // An element is added to the order only after its stock decrease has succeeded.
                process.Add(element);
                i++;
            }

            InsertOrdersBizLogic logic = new InsertOrdersBizLogic();
            logic.JoinTransaction(transaction);

            // The insert writes the order header with every element added in the loop, inside the
            // same transaction.
            BizResult result2 = logic.Execute(process);

            // Committed only with the order: else the connection closes uncommitted when the page
            // unloads, which puts back the stock taken above.
            if (result2.Result)
            {
                transaction.Commit();

                // The cookies are discarded only after the commit, so a failed order keeps the
                // cart and delivery details.
                CookieManager.CookieDiscard(ShoppingCartCookieName);
                CookieManager.CookieDiscard(OrderInfoCookieName);

                MailUtil mailUtil = new MailUtil();
                // The subject carries the user name, and the body holds the member details
                // followed by each ordered item.
                mailUtil.SendMail("【注文】" + ClientInfoContext.Current.UserPrincipal.UserName + "さんの注文", mailContent.ToString());

                // Response.Redirect with a URL alone ends the current response, so nothing after
                // it runs.
                Response.Redirect("UserOperateResult.aspx?Result=true&MessageId=PageD0058");
            }
            else
            {
                // This branch has no commit, so the stock decreases from the loop are not
                // committed.
                Response.Redirect("UserOperateResult.aspx?Result=false&MessageId=PageD0034");
            }
        }
    }
}
