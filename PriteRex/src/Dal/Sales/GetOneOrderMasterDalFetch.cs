/*
 * Reads one sales row by id into a GetOneOrderMasterDalResultElement; every field stays text
 * except the purchase date, which is parsed to DateTime.
 */
using System;
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 一つの注文を取得する
    /// </summary>
    public class GetOneOrderMasterDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select userid, zipcode, address, arrivaltime, remarks, monetaryamount, purchasedate from sales where id = ?";
            Parameters = new object[] { ((SalesIDDalProcess)param).SalesID };
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            // An unknown id gives an empty result, since the loop adds an element only per row.
            foreach (Row row in dataContainer.Rows)
            {
                GetOneOrderMasterDalResultElement order = new GetOneOrderMasterDalResultElement();
                order.UserID = row[0].ToString();
                order.Zipcode = row[1].ToString();
                order.Address = row[2].ToString();
                order.ArrivalTime = row[3].ToString();
                order.Remarks = row[4].ToString();
                order.MonetaryAmount = row[5].ToString();
                // Convert.ToDateTime parses the text with the current culture and throws
                // FormatException on an empty string.
                order.PurchaseDate = Convert.ToDateTime(row[6].ToString());
                result.Add(order);
            }
            return result;
        }
    }
}
