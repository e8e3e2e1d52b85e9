/*
 * Lists every reservation item as id and name, sorted by itemorder and then by id, with one
 * ReservationItemListDalResultElement per row.
 */
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationItem
{
    /// <summary>
    /// 予約アイテムの一覧（順番、ID順）
    /// </summary>
    public class ReservationItemListDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // Sorting by id second gives items with the same itemorder a fixed order.
            SelectCommand = "select id, name from reservationitem order by itemorder, id";
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            // With no rows the returned result is empty, not null.
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                result.Add(new ReservationItemListDalResultElement { ID = row[0].ToString(), Name = row[1].ToString() });
            }
            return result;
        }
    }
}
