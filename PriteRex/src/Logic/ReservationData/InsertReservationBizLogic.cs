/*
 * Adds one reservation and reads back its number. The insert and the GetCurrentReservationDalFetch
 * scalar share one transaction: the caller's if set, otherwise a new one that is committed here.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using PriteRex.Dal.ReservationData;

namespace PriteRex.Logic.ReservationData
{
    /// <summary>
    /// 予約を追加する。ResultData は予約番号
    /// </summary>
    public class InsertReservationBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertReservationBizProcess p = (InsertReservationBizProcess)param;
            InsertReservationDalProcess dp = new InsertReservationDalProcess
            {
                ItemID = p.ItemID, ReservationBegin = p.ReservationBegin, ReservationEnd = p.ReservationEnd, ReservateDatetime = p.ReservateDatetime,
                UserName = p.UserName, UserPhone = p.UserPhone, UserMail = p.UserMail
            };

            // 番号は追加と同じトランザクションで読む
            SylarelTransaction ts = SylarelTransaction ?? new SylarelTransaction();
            InsertReservationDalFetch insert = new InsertReservationDalFetch();
            insert.JoinTransaction(ts);
            // The insert has to run before the scalar read, because the number is read afterwards
            // from the same transaction.
            insert.UDIExecuteLogic(dp);
            GetCurrentReservationDalFetch current = new GetCurrentReservationDalFetch();
            current.JoinTransaction(ts);
            // Passes null as the process parameter, and the returned object goes into ResultData
            // unconverted.
            object number = current.ScalarExecuteLogic(null);
            // Only a transaction created in this method is committed here; a caller's transaction
            // is left for the caller to commit.
            if (SylarelTransaction == null)
            {
                ts.Commit();
            }
            return new BizResult { Result = true, ResultData = number };
        }
    }
}
