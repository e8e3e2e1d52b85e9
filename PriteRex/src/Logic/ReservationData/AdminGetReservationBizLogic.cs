/*
 * Returns one reservation by number for the admin view. It runs SearchReservationDataBizLogic with
 * only ReservationNumber set and flattens the row into an AdminGetReservationBizResult.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ReservationData
{
    /// <summary>
    /// 番号の予約を一件取得する
    /// </summary>
    public class AdminGetReservationBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            SearchReservationDataBizLogic search = new SearchReservationDataBizLogic();
            // Passes on the caller's transaction, which may be null, so the nested search takes
            // part in the same unit of work.
            search.SylarelTransaction = SylarelTransaction;
            SearchReservationDataBizResult found = (SearchReservationDataBizResult)search.Execute(
                new SearchReservationDataBizProcess { ReservationNumber = ((AdminGetReservationBizProcess)param).ReservationNumber });

            AdminGetReservationBizResult result = new AdminGetReservationBizResult();
            // Each row overwrites every field, so if several rows match, the last one wins. With
            // no rows, Result stays false and every field keeps its default.
            foreach (SearchReservationDataBizResultElement row in found.DataList)
            {
                result.ReservationNumber = row.ReservationNumber;
                result.ItemName = row.ItemName;
                result.ReservateDatetime = row.ReservateDatetime;
                result.ReservateRegDate = row.ReservateRegDate;
                result.UserName = row.UserName;
                result.UserPhone = row.UserPhone;
                result.UserMail = row.UserMail;
                result.Status = row.Status;
                result.Result = true;
            }
            return result;
        }
    }
}
