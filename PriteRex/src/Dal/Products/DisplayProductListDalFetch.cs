/*
 * Builds one page of a product kind's products in display order and maps each row into a
 * DisplayProductListDalResultElement. SetSelectCommand reads KindsID, PageIndex and
 * OnePageMaxItemsCount from a DisplayProductListDalProcess, and SelectResultProcessing reads the
 * columns by position.
 */
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// 商品種別の商品を表示順に1ページ分取得する
    /// </summary>
    public class DisplayProductListDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            DisplayProductListDalProcess p = (DisplayProductListDalProcess)param;
            SelectCommand = "select top " + p.OnePageMaxItemsCount + " id, productname, price, stockcount, imagepath from products where kindsid = ?";
            Parameters = new object[] { p.KindsID };

            // 1ページ目以外は前のページの商品を除く
            if (p.PageIndex > 1)
            {
                // With PageIndex 2 and 20 a page, the subquery takes the first 20 ids in
                // productorder, id order and the outer query returns the next 20. Both orderings
                // must match.
                SelectCommand += " and id not in (select top " + (p.PageIndex - 1) * p.OnePageMaxItemsCount + " id from products where kindsid = ? order by productorder, id)";
                // The subquery adds a second placeholder, so KindsID fills both in order.
                Parameters = new object[] { p.KindsID, p.KindsID };
            }
            SelectCommand += " order by productorder, id";
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                DisplayProductListDalResultElement product = new DisplayProductListDalResultElement();
                product.ID = row[0].ToString();
                product.Name = row[1].ToString();
                product.Price = row[2].ToString();
                // A null stock count reads as an empty string and becomes 0 instead of reaching
                // Convert.ToInt32.
                product.StockCount = row[3].ToString() == string.Empty ? 0 : System.Convert.ToInt32(row[3].ToString());
                product.ImagePath = row[4].ToString();
                result.Add(product);
            }
            return result;
        }
    }
}
