/*
 * Exercises the product category and product logic against the shared database, where category 1
 * (Tea) holds three products, category 2 one, and the ja-JP list a single category. Each test
 * deletes what it adds, since the paging theory and the later counts within the same test depend
 * on those numbers. Four helpers wrap the list and detail reads and cast their results to the
 * concrete result types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using PriteRex;
using PriteRex.Logic.ProductKinds;
using PriteRex.Logic.Products;
using PriteRex.Plugin;
using Tests.Web;
using Xunit;

namespace Tests.Products
{
    /// <summary>The product catalogue: categories, products, the list's pages, its settings and the Production plugin.</summary>
    [Collection("Database")]
    public class ProductTests
    {
        [Fact]
        public void ACategoryIsAddedEditedLosesItsImageAndIsDeleted()
        {
            // The new en-US category with order 3 lands after Coffee and Tea with its name
            // HTML-encoded, while the ja-JP list is untouched, so categories are listed per
            // culture.
            Assert.True(new InsertProductKindsBizLogic().Execute(new InsertProductKindsBizProcess { Culture = "en-US", KindName = "Cups & mugs", Details = "For tea", KindOrder = "3", MetaKeyword = "cup", LinkImage = "/img/cup.png" }).Result);
            Assert.Equal(new[] { "Coffee", "Tea", "Cups &amp; mugs" }, Kinds("en-US").Select(k => k.Name));
            Assert.Equal(new[] { "Cha" }, Kinds("ja-JP").Select(k => k.Name));
            // Last is the new one only because its order 3 sorts after the existing two.
            string id = Kinds("en-US").Last().ID;

            // Order 0 moves it to the front; an empty Details is stored and read back as empty.
            Assert.True(new UpdateProductKindsBizLogic().Execute(new UpdateProductKindsBizProcess { ID = id, KindName = "Cups", Details = "", KindOrder = "0", MetaKeyword = "cups", LinkImage = "/img/cups.png" }).Result);
            GetProductKindsDetailsBizResult kind = Kind(id);
            Assert.Equal(new[] { "Cups", "", "0", "cups", "/img/cups.png" }, new[] { kind.Name, kind.Details, kind.KindOrder, kind.MetaKeyword, kind.LinkImage });
            Assert.Equal("Cups", Kinds("en-US").First().Name);

            // DeleteLinkImage clears only the image path, leaving an empty string; the category
            // itself goes with the next call.
            Assert.True(new DeleteLinkImageBizLogic().Execute(new DeleteLinkImageBizProcess { ID = id }).Result);
            Assert.Equal("", Kind(id).LinkImage);
            Assert.True(new DeleteProductKindsBizLogic().Execute(new DeleteProductKindsBizProcess { ID = id }).Result);
            // Reading a deleted id reports failure, and deleting it again returns false without
            // throwing.
            Assert.False(Kind(id).Result);
            Assert.False(new DeleteProductKindsBizLogic().Execute(new DeleteProductKindsBizProcess { ID = id }).Result);
        }

        [Fact]
        public void AProductIsAddedEditedMovedKeepingItsImageAndDeleted()
        {
            // Category 2 already holds one product, so with order 2 the new one is that list's
            // last and its id can be taken from there.
            InsertUpdateProductBizProcess product = new InsertUpdateProductBizProcess { KindsID = 2, ProductID = "C-2", Name = "Kona", ProductOrder = "2", Price = 980.5m, StockCount = 7, OutLine = "Hawaii", Details = "<p>Rich</p>", MetaKeyword = "kona", ImagePath = "/img/kona.png", RegistDatetime = DateTime.Now };
            Assert.True(new InsertProductBizLogic().Execute(product).Result);
            string id = List("2", 1, 10).DataList.Cast<DisplayProductListBizResultElement>().Last().ID;
            GetProductDetailsBizResult read = Product(id);
            // Details come back HTML-encoded; the other fields come back as given.
            Assert.Equal(new object[] { "C-2", "Kona", 2, "2", 980.5m, 7, "Hawaii", "&lt;p&gt;Rich&lt;/p&gt;", "kona", "/img/kona.png" },
                new object[] { read.ProductID, read.Name, read.KindsID, read.ProductOrder, read.Price, read.StockCount, read.OutLine, read.Details, read.MetaKeyword, read.ImagePath });

            // The update sets no ImagePath, yet the read shows the old image kept; moving to
            // category 1 leaves category 2 with one product and category 1 with four.
            product = new InsertUpdateProductBizProcess { ID = Convert.ToInt32(id), KindsID = 1, ProductID = "T-4", Name = "Kona blend", ProductOrder = "4", Price = 1000m, StockCount = 0, OutLine = "", Details = "", RegistDatetime = DateTime.Now };
            Assert.True(new UpdateProductBizLogic().Execute(product).Result);
            read = Product(id);
            Assert.Equal(new object[] { "T-4", "Kona blend", 1, 1000m, 0, "/img/kona.png" }, new object[] { read.ProductID, read.Name, read.KindsID, read.Price, read.StockCount, read.ImagePath });
            Assert.Equal(1, List("2", 1, 10).TotalProductCount);
            Assert.Equal(4, List("1", 1, 10).TotalProductCount);

            // Deleting brings category 1 back to its three products.
            Assert.True(new DeleteProductBizLogic().Execute(new DeleteProductBizProcess { ID = id }).Result);
            Assert.False(Product(id).Result);
            Assert.Equal(3, List("1", 1, 10).TotalProductCount);
        }

        [Theory]
        [InlineData(1, "Matcha 2500.5 0|Gyokuro 3000 2")]
        [InlineData(2, "Sencha 1200 5")]
        [InlineData(3, "")]
        public void TheListShowsACategorysProductsByTheirOrderOnePageAtATime(int page, string products)
        {
            // Worked case: three products, two a page, sorted by their order, so page 1 holds
            // Matcha and Gyokuro, page 2 Sencha and page 3 nothing, while the total stays 3 on
            // every page.
            DisplayProductListBizResult result = List("1", page, 2);
            Assert.Equal(3, result.TotalProductCount);
            Assert.Equal(products, string.Join("|", result.DataList.Cast<DisplayProductListBizResultElement>().Select(p => p.Name + " " + p.Price + " " + p.StockCount)));
        }

        [Fact]
        public void TheProductionPluginLinksTheCategorysProductsAndShowsNothingForAnUnknownOne()
        {
            // A request with a page as its handler is set up before the plugin renders.
            new TestRequest("/Page.aspx").Context.Handler = new System.Web.UI.Page();
            // Plugins are registered only when Production is not yet among them.
            if (!CaContext.Current.PluginList.Any(t => t.Name == "Production"))
                CaInitialization.InitPlugin();
            StringBuilder html = new StringBuilder();
            // Every control the content yields is cast to LiteralControl, and the cast throws for
            // any other kind.
            foreach (Control control in new ContentConvertor().DynamicControl("++Production(1)++|++Production(99)++"))
                html.Append(((LiteralControl)control).Text);
            // Production(99) names no category and adds nothing, so only the bar between the two
            // calls follows the first block.
            Assert.Equal("<div class=\"Production\"><a href=\"ProductList.aspx?ProductKID=1\"><img src=\"/img/tea.png\" alt=\"\" /><br />Tea</a><p>Teas of the world</p></div>|", html.ToString());
        }

        private static List<DisplayProductKindsListBizResultElement> Kinds(string culture)
        {
            return ((DisplayProductKindsListBizResult)new DisplayProductKindsListBizLogic().Execute(new DisplayProductKindsListBizProcess { Culture = culture })).DataList;
        }

        private static GetProductKindsDetailsBizResult Kind(string id)
        {
            return (GetProductKindsDetailsBizResult)new GetProductKindsDetailsBizLogic().Execute(new GetProductKindsDetailsBizProcess { ID = id });
        }

        private static GetProductDetailsBizResult Product(string id)
        {
            return (GetProductDetailsBizResult)new GetProductDetailsBizLogic().Execute(new GetProductDetailsBizProcess { ID = id });
        }

        private static DisplayProductListBizResult List(string kind, int page, int count)
        {
            return (DisplayProductListBizResult)new DisplayProductListBizLogic().Execute(new DisplayProductListBizProcess { KindsID = kind, PageIndex = page, OnePageMaxItemsCount = count });
        }
    }
}
