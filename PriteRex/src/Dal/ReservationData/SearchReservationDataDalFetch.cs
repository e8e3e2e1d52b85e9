/*
 * Searches reservations by an optional name part, number and status, newest id first, joined to
 * the item table for the item name; each filter that is set adds one condition and one parameter,
 * kept in step.
 */
using System;
using System.Collections.Generic;
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationData
{
    /// <summary>
    /// 予約を予約者名（部分一致）、番号、状態で検索する（新しい順）
    /// </summary>
    public class SearchReservationDataDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SearchReservationDataDalProcess p = (SearchReservationDataDalProcess)param;
            List<object> values = new List<object>();
            // The always-true 1 = 1 lets every later condition start with and, whatever filters
            // are set.
            string where = " where 1 = 1";
            if (!string.IsNullOrEmpty(p.UserName))
            {
                where += " and d.username like ?";
                // Wrapping the name in % makes a contains match, and a % or _ inside the name also
                // acts as a wildcard.
                values.Add("%" + p.UserName + "%");
            }
            if (!string.IsNullOrEmpty(p.ReservationNumber))
            {
                where += " and d.id = ?";
                values.Add(p.ReservationNumber);
            }
            if (!string.IsNullOrEmpty(p.Status))
            {
                where += " and d.status = ?";
                values.Add(p.Status);
            }
            // The left join keeps reservations whose item id has no reservationitem row.
            SelectCommand = "select d.id, d.itemid, i.name, d.reservationbegin, d.reservationend, d.reservatedatetime, d.username, d.userphone, d.usermail, d.status "
                + "from reservationdata d left join reservationitem i on d.itemid = i.id" + where + " order by d.id desc";
            // Values were added in the same order as their ? marks; for example, name abc with
            // status Cancel gives where 1 = 1 and d.username like ? and d.status = ?, with the
            // values %abc% then Cancel.
            Parameters = values.ToArray();
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            SearchReservationDataDalResult result = new SearchReservationDataDalResult();
            foreach (Row row in dataContainer.Rows)
            {
                result.Add(new SearchReservationDataDalResultElement
                {
                    ID = row[0].ToString(), ItemID = row[1].ToString(), ItemName = row[2].ToString(),
                    ReservationBegin = Convert.ToDateTime(row[3]), ReservationEnd = Convert.ToDateTime(row[4]), ReservateDatetime = Convert.ToDateTime(row[5]),
                    UserName = row[6].ToString(), UserPhone = row[7].ToString(), UserMail = row[8].ToString(), Status = row[9].ToString()
                });
            }
            return result;
        }
    }
}
