/*
 * Searches orders by any mix of user id, sales id and status, newest first. Each filter is added
 * to the where clause only when its value is non-empty, and its value is appended to the parameter
 * list in the same step, so placeholders and values stay in step.
 */
using System;
using System.Collections.Generic;
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 注文を会員ID、注文番号、状態で検索する（新しい順）
    /// </summary>
    public class ListOrdersDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListOrdersDalProcess p = (ListOrdersDalProcess)param;
            // "1 = 1" lets every filter start with "and"; with no filter set the query returns all
            // orders.
            string where = " where 1 = 1";
            List<object> values = new List<object>();
            if (!string.IsNullOrEmpty(p.UserID))
            {
                where += " and userid = ?";
                values.Add(p.UserID);
            }
            if (!string.IsNullOrEmpty(p.SalesId))
            {
                where += " and id = ?";
                values.Add(p.SalesId);
            }
            if (!string.IsNullOrEmpty(p.Status))
            {
                where += " and status = ?";
                values.Add(p.Status);
            }
            // Example: with only Status set the text is "... from sales where 1 = 1 and status = ?
            // order by id desc" with one parameter.
            SelectCommand = "select id, userid, purchasedate, monetaryamount, status from sales" + where + " order by id desc";
            Parameters = values.ToArray();
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                ListOrdersDalResultElement order = new ListOrdersDalResultElement();
                // Id and purchase date are parsed and throw on empty text; amount and status stay
                // as text.
                order.SalesID = Convert.ToInt32(row[0].ToString());
                order.UserID = row[1].ToString();
                order.PurchaseDate = Convert.ToDateTime(row[2].ToString());
                order.MonetaryAmount = row[3].ToString();
                order.Status = row[4].ToString();
                result.Add(order);
            }
            return result;
        }
    }
}
