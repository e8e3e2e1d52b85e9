/*
 * Reads one product by id, taken from a ProductIDDalProcess, into a
 * GetProductDetailsDalResultElement. SelectResultProcessing copies the ten columns by position,
 * turning kindsid, price and stockcount into numbers and leaving the rest as strings.
 */
using System;
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    /// <summary>
    /// 一つの商品を取得する
    /// </summary>
    public class GetProductDetailsDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // productid is the product number, a different column from the id in the where clause,
            // and an id with no row returns an empty result.
            SelectCommand = "select productid, productname, kindsid, productorder, price, stockcount, outline, details, metakeyword, imagepath from products where id = ?";
            Parameters = new object[] { ((ProductIDDalProcess)param).ID };
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                GetProductDetailsDalResultElement product = new GetProductDetailsDalResultElement();
                product.ProductID = row[0].ToString();
                product.Name = row[1].ToString();
                product.KindsID = Convert.ToInt32(row[2].ToString());
                product.ProductOrder = row[3].ToString();
                // A null price or stock count reads as an empty string and is stored as 0, while
                // kindsid has no such guard and must hold a number.
                product.Price = row[4].ToString() == string.Empty ? 0 : Convert.ToDecimal(row[4].ToString());
                product.StockCount = row[5].ToString() == string.Empty ? 0 : Convert.ToInt32(row[5].ToString());
                product.OutLine = row[6].ToString();
                product.Details = row[7].ToString();
                product.MetaKeyword = row[8].ToString();
                product.ImagePath = row[9].ToString();
                result.Add(product);
            }
            return result;
        }
    }
}
