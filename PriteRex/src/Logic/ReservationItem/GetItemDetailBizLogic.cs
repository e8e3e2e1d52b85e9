/*
 * Loads one reservation item by ID through GetItemDetailDalFetch and copies every DAL field onto a
 * GetItemDetailBizResult. If the caller has set a transaction, the read joins it.
 */
namespace PriteRex.Logic.ReservationItem
{
    using PriteRex.Dal.ReservationItem;

    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// GetItemDetailBizLogic Logic
    /// </summary>
    public class GetItemDetailBizLogic : BizLogic
    {
        /// <summary>
        /// GetItemDetailBizLogic Initialize
        /// </summary>
        public GetItemDetailBizLogic()
        {
            // nothing
        }

        /// <summary>
        /// Business logic
        /// </summary>
        /// <param name="param">BizProcess parameter value</param>
        /// <returns>Results</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            var result = new GetItemDetailBizResult();

            // Dal Process
            var processParam = new GetItemDetailDalProcess();
            // The cast requires param to be a GetItemDetailBizProcess; any other type throws
            // InvalidCastException.
            processParam.ID = ((GetItemDetailBizProcess)param).ID;

            // Initialize of Dal
            DalSelectFetch fetch = new GetItemDetailDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                // The fetch joins the transaction before SelectExecuteLogic, so the read takes
                // part in the caller's transaction.
                fetch.JoinTransaction(SylarelTransaction);
            }

            // Execution of Dal
            var dalResult = (GetItemDetailDalResult)fetch.SelectExecuteLogic(processParam);

            // Fields are copied one by one, so a field added to the DAL result also needs its own
            // line here or it stays at its default value.
            result.CanMailNotify = dalResult.CanMailNotify;
            result.CanRepetition = dalResult.CanRepetition;
            result.ImagePath = dalResult.ImagePath;
            result.IntervalTime = dalResult.IntervalTime;
            result.ItemDetail = dalResult.ItemDetail;
            result.Name = dalResult.Name;
            result.Order = dalResult.Order;
            result.Permission = dalResult.Permission;
            result.ReservationBeginTime = dalResult.ReservationBeginTime;
            result.ReservationEndTime = dalResult.ReservationEndTime;
            result.SimultaneousNumber = dalResult.SimultaneousNumber;
            result.Unit = dalResult.Unit;

            result.HolidayList = dalResult.HolidayList;
            // The returned ID is the one read back through the DAL, not the requested ID from
            // param.
            result.ID = dalResult.ID;
            result.DisplayDateCount = dalResult.DisplayDateCount;
            result.DatetimeLength = dalResult.DatetimeLength;

            return result;
        }
    }

    #endregion
}
