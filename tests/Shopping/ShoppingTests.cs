/*
 * Drives the cart, checkout and order pages through PageDriver on requests carrying cart cookies.
 * The member name is set on the current principal rather than by a login. Results are checked with
 * business-logic queries on the shared database collection. request_ holds the latest request and
 * is replaced by each Member call, so response asserts must follow the page call that made them.
 * Checkout seeds the session values the checkout page reads and installs a bare Page as the
 * context's handler before clicking submit. Stock, Orders and Lines read product stock, order
 * lists and order lines, the last flattened to space-joined strings.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using PriteRex;
using PriteRex.Logic.Products;
using PriteRex.Logic.Sales;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using Tests.Members;
using Tests.Web;
using WebApplication.Admin.Shopping;
using WebApplication.Contents;
using Xunit;
using Page = System.Web.UI.Page;

namespace Tests.Shopping
{
    /// <summary>
    /// The cart, the checkout and the order administration through their pages' handlers, on the
    /// cart and delivery cookies a member's browser sends.
    /// </summary>
    [Collection("Database")]
    public class ShoppingTests
    {
        /// <summary>
        /// Set by Member and by the order page test; Checkout reads its Context after Member has
        /// replaced it.
        /// </summary>
        private TestRequest request_;

        [Fact]
        public void TheCartTotalsEachProductsStoredPriceTimesItsQuantity()
        {
            // The cart cookie holds id=quantity pairs: product 11 twice and product 12 once.
            PageDriver cart = Member<ShoppingCart>("alice", "ShoppingCart=11=2&12=1").Click("InitPage");
            Assert.Equal("Total : 2100.5", cart.Get<Label>("LabelTotal").Text);
            // InitPage also leaves the total in the session.
            Assert.Equal(2100.5m, CaSession.ShoppingMonetaryAmount);
        }

        [Fact]
        public void AnOrderStoresItsLinesAndTakesTheStockInOneTransactionAndEmptiesTheCart()
        {
            // The order stores the session amount Checkout sets, 4200.5 here, as the
            // MonetaryAmount asserted below shows.
            Checkout("alice", "ShoppingCart=11=2&12=1", "4200.5");
            Assert.Equal("/UserOperateResult.aspx?Result=true&MessageId=PageD0058", request_.Context.Response.RedirectLocation);
            // An expiry in the past is how the response deletes the cart cookie.
            Assert.True(request_.Context.Response.Cookies["ShoppingCart"].Expires < DateTime.Now);
            Assert.Equal(new[] { 2, 0 }, new[] { Stock("11"), Stock("12") });

            ListOrdersBizResultElement order = Orders("alice", "", "").Cast<ListOrdersBizResultElement>().Single();
            Assert.Equal(new object[] { "4200.5", "Normal" }, new object[] { order.MonetaryAmount, order.Status });
            GetOneOrderMasterBizResult master = (GetOneOrderMasterBizResult)new GetOneOrderMasterBizLogic().Execute(new GetOneOrderMasterBizProcess { SalesID = order.SalesID.ToString() });
            Assert.Equal(new[] { "alice", "1000001", "Tokyo 1-1", "Morning", "Leave at the door" }, new[] { master.UserID, master.Zipcode, master.Address, master.ArrivalTime, master.Remarks });
            // Each line reads name, number, price, quantity, subtotal; for example, 300 times 2
            // gives 600.
            Assert.Equal(new[] { "Cup S-1 300 2 600", "Pot S-2 1500.5 1 1500.5" }, Lines(order.SalesID.ToString()));
        }

        [Fact]
        public void AQuantityOverTheStockRefusesTheWholeOrderAndPutsBackWhatWasTaken()
        {
            // Product 14 is ordered five times; the stock check fails, so no redirect is set.
            Page page = Checkout("bob", "ShoppingCart=13=2&14=5", "6100");
            Assert.Null(request_.Context.Response.RedirectLocation);
            Assert.True(page.ClientScript.IsStartupScriptRegistered(typeof(WebMessageBox), "alert('商品：Whiskの在庫数が足りません');"));
            // the page's unload ends what the checkout left open
            typeof(Control).GetMethod("OnUnload", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { EventArgs.Empty });
            Assert.Equal(new[] { 3, 1 }, new[] { Stock("13"), Stock("14") });
            Assert.Empty(Orders("bob", "", ""));
            // the stock is free to change again, never below zero
            Assert.False(new UpdateStockCountBizLogic().Execute(new UpdateStockCountBizProcess { ID = "13", StockDecrease = 4 }).Result);
            Assert.True(new UpdateStockCountBizLogic().Execute(new UpdateStockCountBizProcess { ID = "13", StockDecrease = 3 }).Result);
            Assert.Equal(0, Stock("13"));
        }

        [Theory]
        [InlineData("carol", "", "", new[] { 102, 101 })]
        [InlineData("", "103", "", new[] { 103 })]
        [InlineData("", "", "Processing", new[] { 102 })]
        [InlineData("carol", "101", "Processing", new int[0])]
        public void OrdersAreFoundByUserNumberAndStatusNewestFirst(string user, string number, string status, int[] found)
        {
            // An empty filter matches everything; results come newest first, so 102 comes before
            // 101, and combined filters can match none.
            Assert.Equal(found, Orders(user, number, status).Cast<ListOrdersBizResultElement>().Select(o => o.SalesID));
        }

        [Fact]
        public void TheOrderPageShowsTheOrderAndItsBuyerAndChangesItsStatus()
        {
            // The SalesId in the query string names the order the page loads.
            PageDriver details = PageDriver.Of<OrderDetails>(request_ = new TestRequest("/Admin/Shopping/OrderDetails.aspx", query: "SalesId=103")).Click("Page_Load");
            Assert.Equal(new[] { "Osaka 2-2", "After six", "800", "Dave Jones", "dave@example.com" },
                new[] { "LabelJyusyo", "LabelRemark", "LabelTotal", "LabelUserName", "LabelPCMail" }.Select(l => details.Get<Label>(l).Text));
            Assert.Equal(new[] { "Tray S-3 800 1 800" }, Lines("103"));

            // Picks DummyDelete and saves it; order 103 then matches that status and no longer
            // matches Normal.
            details.Choose("DropDownListStatus", "DummyDelete").Click("ButtonChangeStatus_Click");
            Assert.Equal(new[] { 103 }, Orders("", "", "DummyDelete").Cast<ListOrdersBizResultElement>().Select(o => o.SalesID));
            Assert.Empty(Orders("", "103", "Normal"));
        }

        /// <summary>Confirms the order on Checkout with the cart given, the delivery details CustomInfo keeps, and the total the cart showed.</summary>
        private Page Checkout(string user, string cart, string total)
        {
            // The OrderInfo cookie carries the arrival time and remarks the stored order gets.
            PageDriver checkout = Member<Checkout>(user, cart + "; OrderInfo=ArrivalTime=Morning&Remarks=Leave at the door");
            CaSession.ZipCode = "1000001";
            CaSession.Jyusyo = "Tokyo 1-1";
            // Convert.ToDecimal parses with the current culture, so "4200.5" needs '.' as the
            // decimal point.
            CaSession.ShoppingMonetaryAmount = Convert.ToDecimal(total);
            Page page = new Page();
            // the page that runs the request: the alerts and the transaction's unload go to it
            request_.Context.Handler = page;
            // Besides setting Handler, the non-public PushHandler is invoked by reflection to put
            // the page on the context's handler stack as well.
            typeof(HttpContext).GetMethod("PushHandler", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(request_.Context, new object[] { page });
            checkout.Click("CustomButtonSubmit_Click");
            return page;
        }

        private PageDriver Member<T>(string user, string cookies) where T : Page, new()
        {
            // The path is the page type's name plus .aspx at the root, and the cookie header
            // carries the cart.
            PageDriver page = PageDriver.Of<T>(request_ = new TestRequest("/" + typeof(T).Name + ".aspx", null, cookies));
            // Gives the request a session, which Checkout's CaSession values and the cart total
            // need.
            request_.WithSession();
            ClientInfoContext.Current.UserPrincipal.UserName = user;
            return page;
        }

        private static int Stock(string id)
        {
            return ((GetProductDetailsBizResult)new GetProductDetailsBizLogic().Execute(new GetProductDetailsBizProcess { ID = id })).StockCount;
        }

        private static System.Collections.Generic.List<SYLAREL.BusinessLogic.BizResultElement> Orders(string user, string number, string status)
        {
            // Empty strings for all three filters mean no filtering, as the theory rows show.
            return ((ListOrdersBizResult)new ListOrdersBizLogic().Execute(new ListOrdersBizProcess { UserID = user, SalesId = number, Status = status })).DataList;
        }

        private static string[] Lines(string salesId)
        {
            GetOneOrderDetailsBizResult lines = (GetOneOrderDetailsBizResult)new GetOneOrderDetailsBizLogic().Execute(new GetOneOrderDetailsBizProcess { SalesID = salesId });
            // The subtotal is read from the stored line, not recomputed.
            return lines.DataList.Select(l => l.ProductName + " " + l.ProductNumber + " " + l.ProductPrice + " " + l.Amount + " " + l.Subtotal).ToArray();
        }
    }
}
