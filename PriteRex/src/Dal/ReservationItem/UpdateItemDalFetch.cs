/*
 * Builds an update that sets all fifteen columns named in InsertItemDalProcess.Columns and matches
 * the row by ID, which is added as the last parameter.
 */
using System.Collections.Generic;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReservationItem
{
    /// <summary>
    /// 予約アイテムを更新する
    /// </summary>
    public class UpdateItemDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateItemDalProcess process = (UpdateItemDalProcess)param;
            // Replacing each comma turns "name, unit, ..., permission" into "name = ?, unit = ?,
            // ..., permission"; the appended " = ?" covers the last column.
            UDICommand = "update reservationitem set " + InsertItemDalProcess.Columns.Replace(",", " = ?,") + " = ? where id = ?";
            List<object> values = new List<object>(process.Values());
            values.Add(process.ID);
            Parameters = values.ToArray();
        }
    }
}
