/*
 * Reads every detail line of one order, joined to its product and in stored line order, and
 * converts price, quantity and subtotal to numbers for each GetOneOrderDetailsDalResultElement.
 */
using System;
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 一つの注文の行を商品とともに取得する（登録順）
    /// </summary>
    public class GetOneOrderDetailsDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // The left join keeps a line whose product row is missing; its product columns then
            // have no value.
            SelectCommand = "select p.productname, p.productid, p.price, d.amount, d.subtotal from salesdetails d left join products p on d.productid = p.id where d.salesid = ? order by d.id";
            Parameters = new object[] { ((SalesIDDalProcess)param).SalesID };
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            // An unknown sales id gives an empty result, since an element is added only per row.
            foreach (Row row in dataContainer.Rows)
            {
                GetOneOrderDetailsDalResultElement line = new GetOneOrderDetailsDalResultElement();
                line.ProductName = row[0].ToString();
                line.ProductNumber = row[1].ToString();
                // An empty price text, as on a line without a product, becomes 0 instead of
                // reaching Convert.ToDecimal, which throws FormatException on "".
                line.ProductPrice = row[2].ToString() == string.Empty ? 0 : Convert.ToDecimal(row[2].ToString());
                // Amount and subtotal have no such check, so empty text here throws
                // FormatException.
                line.Amount = Convert.ToInt32(row[3].ToString());
                line.Subtotal = Convert.ToDecimal(row[4].ToString());
                result.Add(line);
            }
            return result;
        }
    }
}
