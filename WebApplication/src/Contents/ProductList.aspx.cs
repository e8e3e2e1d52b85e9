/*
 * Public listing of the products in one product kind, paged by the Page query value, with purchase
 * controls for each item when shopping mode is on. Page_Init adds the Product.css stylesheet and
 * validates the query. Page_Load sets the meta keywords and side menu, then rebuilds the product
 * table from DisplayProductListBizLogic on every request. Each in-stock item gets a quantity box
 * and a buy button whose IDs end with the product ID, which lets buyButton_Click find the matching
 * quantity after a postback. A purchase checks login and stock, adds the quantity to the
 * ShoppingCart cookie and redirects to ShoppingCart.aspx.
 */
using System;
using System.Data;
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
using PriteRex.Logic.Products;
using PriteRex.Logic.ProductKinds;
using SYLAREL.Web;
using PriteRex.Plugin;

namespace WebApplication.Contents {
    public class ProductList : NormalPage {
        #region 表示定義
        protected PlaceHolder PlaceHolderSideMenu;
        protected MenuTable MenuTableProductList;
        protected PageDivider PageDivider2;
        protected SYLAREL.Web.Controls.Label DisplayLabelMenu;
        #endregion


        #region 画面変数
        /// <summary>
        /// クエリストリング：大分類ID
        /// </summary>
        string QueryString_ProductKindID = string.Empty;

        /// <summary>
        /// クエリストリング：現在表示しているページ情報
        /// </summary>
        int QueryString_CurrentPageIndex = 0;
        #endregion

        #region 画面遷移定義
        /// <summary>
        /// ポストバック値
        /// </summary>
        string TransitionDefinition_Postback = @"ShoppingCart.aspx";
        #endregion

        /// <summary>
        /// カートのクッキー名
        /// </summary>
        private const string ShoppingCartCookieName = "ShoppingCart";
        /// <summary>
        /// CSSはFreeWideスキンに使用させない。本ファイルで個別CSSに読込ませる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
            //FreeWideスキンのCSSを読込ませない為、追加CSSはここで読込させる
            var link = new System.Web.UI.HtmlControls.HtmlLink() {Href = CaSettings.SkinDirectory + "Product.css"};
            link.Attributes.Add("rel", "stylesheet");
            link.Attributes.Add("type", "text/css");
            // Page.Header is null unless the markup has a server-side head, so this line depends
            // on one.
            Page.Header.Controls.Add(link);
            initQueryString();
        }
        /// <summary>
        /// 画面作成処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            initQueryString();
            //画面初期化
            InitPage();
            //商品ノードを表示します。
            ShowProductNode();
        }
        #region 画面初期化関連
        /// <summary>
        /// クエリストリングをバリデートします
        /// </summary>
        private void initQueryString()
        {
            #region クエリストリング：大分類
            // ProductKID is required, and a missing or non-integer value throws before any data is
            // read.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["ProductKID"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };
            QueryString_ProductKindID = Request.QueryString["ProductKID"];
            #endregion
            #region クエリストリング：ページ番号ボタン
            // Page is optional: no Page value gives 1, Page=3 gives 3, and a non-integer value
            // throws.
            if (!string.IsNullOrEmpty(Request.QueryString["Page"])){
                if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Page"]))
                    throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };
                QueryString_CurrentPageIndex = Convert.ToInt32(Request.QueryString["Page"]);
            }else{
                //デフォルト値
                QueryString_CurrentPageIndex = 1;
            }
            #endregion
        }
        /// <summary>
        /// 画面を初期化します。
        /// </summary>
        private void InitPage()
        {
            //ロジック処理を行います
            var bp = new GetProductKindsDetailsBizProcess();
            bp.ID = QueryString_ProductKindID;
            var bl = new GetProductKindsDetailsBizLogic();
            var br = (GetProductKindsDetailsBizResult)bl.Execute(bp);

            // Meta keywords are added only when the product kind has some stored.
            if (!string.IsNullOrEmpty(br.MetaKeyword))
            {
                SylarelHttpMeta.AddMeta("keywords", br.MetaKeyword);
            }

            //注：PlaceholderSideMenu以下固有の動的メニュー表示
            var conv = new ContentConvertor();
            // Uses the culture found in the URL when there is one and otherwise
            // CaSettings.PageDefaultCulture; this selects which SideArea entry builds the side
            // menu.
            string c = string.IsNullOrEmpty(SupportCulture.GetCultureFromUrl())
                           ? CaSettings.PageDefaultCulture
                           : SupportCulture.GetCultureFromUrl();
            foreach (Control control in conv.DynamicSideMenu(CaContext.Current.SideArea[c]))
                PlaceHolderSideMenu.Controls.Add(control);
        }
        #endregion
        #region 処理ロジック
        /// <summary>
        /// ノード表示処理を行います。
        /// </summary>
        private void ShowProductNode()
        {
            // Runs on every load, postbacks included, so the quantity boxes and buy buttons are
            // recreated with the same IDs and can receive their posted values and click events.
            var bp = new DisplayProductListBizProcess();
            bp.KindsID = QueryString_ProductKindID;
            bp.PageIndex = QueryString_CurrentPageIndex;
            // The same per-page count goes to the logic and to PageDivider2, so the divider's page
            // count matches the slice of products returned.
            bp.OnePageMaxItemsCount = CaSettings.ProductCountInPage;
            var bl = new DisplayProductListBizLogic();
            var br = (DisplayProductListBizResult)bl.Execute(bp);
            //改ページ要素を渡します
            PageDivider2.OnePageMaxItemCount = CaSettings.ProductCountInPage;
            //合計ページ数を出す。
            PageDivider2.ItemCount = br.TotalProductCount;
            //新規テーブルを作成
            MenuTableProductList.InitTable(MenuTableDisplayType.FromTopChip);
            MenuTableProductList.TurnBackNumber = CaSettings.ProductColumnCount;
            MenuTableProductList.Width = 600;
            // Integer division plus one: 7 items in 4 columns give 1 + 1 = 2 rows, and 8 items
            // give 2 + 1 = 3.
            MenuTableProductList.RowCount = br.DataList.Count / CaSettings.ProductColumnCount + 1;
            MenuTableProductList.CssClass = "ProductListTable";
            MenuTableProductList.TextHorizontalAlign = HorizontalAlign.Left;
            //APPEND( 画像とその他のHidenInfoを追加しテーブルに追加 )
            foreach (SYLAREL.BusinessLogic.BizResultElement bre in br.DataList)
            {
                PriteRex.Logic.Products.DisplayProductListBizResultElement product = (DisplayProductListBizResultElement)bre;
                var panel = new HidenInfoPanel();

                //イメージクリックボタン
                var imagebutton = new ImageCanClick();
                imagebutton.DefaultWidth = 120;
                imagebutton.Width = 120;
                imagebutton.ImageUrl = product.ImagePath;
                // The detail link carries the product ID and the current listing page number.
                imagebutton.PostBackUrl = "ProductDetail.aspx?ProductID=" + product.ID+"&"+"PageID="+QueryString_CurrentPageIndex;
                //追加
                panel.Controls.Add(imagebutton);

                //商品名表示ラべル
                var namelabel = new SYLAREL.Web.Controls.Label();
                namelabel.Text = "<br />" + product.Name;
                //追加
                panel.Controls.Add(namelabel);
                
                // Without shopping mode, each item shows only its image and name.
                if (CaSettings.IsShoppingMode)
                {
                    //在庫がある場合のみ表示
                    if (product.StockCount > 0)
                    {
                        //価格表示
                        var pricelabel = new SYLAREL.Web.Controls.Label();
                        pricelabel.Text = "<br />" + MessageManager.GetValue("ShoppingD0004") + "：" + product.Price + "<br />";
                        //追加
                        panel.Controls.Add(pricelabel);

                        //在庫数表示
                        var stocklabel = new SYLAREL.Web.Controls.Label();
                        stocklabel.Text = MessageManager.GetValue("ShoppingD0010") + "：" + product.StockCount + "<br />";
                        //追加
                        panel.Controls.Add(stocklabel);

                        //購入数表示Label
                        var countlabel = new SYLAREL.Web.Controls.Label();
                        countlabel.Text = MessageManager.GetValue("ShoppingD0005") + "：";
                        //追加
                        panel.Controls.Add(countlabel);

                        //購入数表示TextBox
                        var count = new ValidatorTextBox();
                        // The ID ends with the product ID, which buyButton_Click uses to find this
                        // box; the quantity starts at 1.
                        count.ID = "CountTextBox" + product.ID;
                        count.Text = "1";
                        count.Width = new Unit(20);
                        //追加
                        panel.Controls.Add(count);

                        //購入ボタン
                        var Buybutton = new ValidatorButton();
                        Buybutton.ID = "BusButton" + product.ID;
                        Buybutton.Text = MessageManager.GetValue("ShoppingD0007");
                        // The product ID is stored on the button so the single shared click
                        // handler knows which item was chosen.
                        Buybutton.UserDatas["ProductID"] = product.ID.ToString();
                        Buybutton.Click += new EventHandler(buyButton_Click);
                        //追加
                        panel.Controls.Add(Buybutton);
                    }
                    else
                    {
                        var stocklabel = new SYLAREL.Web.Controls.Label();
                        stocklabel.Text = "<br />売り切れ";
                        stocklabel.ForeColor = System.Drawing.Color.Red;
                        //追加
                        panel.Controls.Add(stocklabel);
                    }
                }
                //テーブルにコントロール追加
                MenuTableProductList.AddControl(panel);
            }
            //テーブル表示
            MenuTableProductList.Flush();
        }
        void buyButton_Click(object sender, EventArgs e)
        {
            // Buying needs a logged-in user; anyone else gets a Security exception rather than a
            // message.
            if (ClientInfoContext.Current == null || ClientInfoContext.Current.UserPrincipal == null || !ClientInfoContext.Current.UserPrincipal.IsLogined)
            {
                throw new SylarelException("[ProductList.aspx]") { ErrorType = ErrorType.Security };
            }
            string pid = ((ValidatorButton)sender).UserDatas["ProductID"];
            // A missing box means the table holds no item for this product ID, which is treated as
            // an operation error.
            var count = MenuTableProductList.FindControl("CountTextBox" + pid) as ValidatorTextBox;
            if (count == null) throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.OperationError };

            var cm = new CookieManager(ShoppingCartCookieName);
            //カート内にその商品がすでに入っているかを確認
            var value = cm.GetValue(pid);


            GetProductDetailsBizResult br;
            // The quantity must lie between 1 and the current stock. A non-numeric quantity makes
            // Convert.ToInt32 throw, and so does a failure of the product lookup; the catch turns
            // either into the ShoppingE0003 message.
            try
            {
                var bp = new GetProductDetailsBizProcess();
                bp.ID = pid;
                var bl = new GetProductDetailsBizLogic();
                 br= (GetProductDetailsBizResult)bl.Execute(bp);
                //在庫がない場合。
                if (Convert.ToInt32(count.Text) > br.StockCount || Convert.ToInt32(count.Text) <= 0)
                {
                    WebMessageBox.Show(MessageManager.GetValue("ShoppingE0002"));
                    return;
                }
            }
            catch
            {
                WebMessageBox.Show(MessageManager.GetValue("ShoppingE0003"));
                return;
            }
            //カート内に入っている場合はすでにある物の値に加算する。
            if (!string.IsNullOrEmpty(value))
            {
                // The new quantity is added to the amount already in the cart, so 2 in the cart
                // plus 3 entered stores 5.
                cm.SetValue(pid, (Convert.ToInt32(count.Text) + Convert.ToInt32(value)).ToString());
            }
            else
            {
                cm.SetValue(pid, count.Text);
            }
            // The listing page number is passed on to the cart page as PageId.
            Response.Redirect(TransitionDefinition_Postback + "?PageId=" + QueryString_CurrentPageIndex);   
        }
        #endregion

    }
}
