/*
 * Updates one reservation item by copying every field of UpdateItemBizProcess into
 * UpdateItemDalProcess and running UpdateItemDalFetch, joining the caller's transaction when one
 * is set.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.ReservationItem;

namespace PriteRex.Logic.ReservationItem
{
    /// <summary>
    /// 予約アイテムを更新する
    /// </summary>
    public class UpdateItemBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdateItemBizProcess p = (UpdateItemBizProcess)param;
            // All sixteen values pass through as unparsed text. Adding a new setting means adding
            // it to both process classes and to this initializer.
            UpdateItemDalProcess dp = new UpdateItemDalProcess
            {
                ID = p.ID, Name = p.Name, Unit = p.Unit, ReservationBeginTime = p.ReservationBeginTime, ReservationEndTime = p.ReservationEndTime,
                IntervalTime = p.IntervalTime, DatetimeLength = p.DatetimeLength, SimultaneousNumber = p.SimultaneousNumber,
                DisplayDateCount = p.DisplayDateCount, HolidayList = p.HolidayList, ItemDetail = p.ItemDetail, ImagePath = p.ImagePath,
                CanMailNotify = p.CanMailNotify, CanRepetition = p.CanRepetition, Order = p.Order, Permission = p.Permission
            };
            UpdateItemDalFetch fetch = new UpdateItemDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // The returned count is not checked, so Result is true even when no item has that ID.
            fetch.UDIExecuteLogic(dp);
            return new BizResult { Result = true };
        }
    }
}
