namespace PriteRex.Logic.ReservationItem
{
    using PriteRex.Dal.ReservationItem;

    using SYLAREL.BusinessLogic;

    #region

    /// <summary>
    /// Insert Item Logic
    /// </summary>
    public class InsertItemBizLogic : BizLogic
    {
        /// <summary>
        /// InsertItemBizLogic Initialize
        /// </summary>
        public InsertItemBizLogic()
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
            // Dal Process
            var processParam = new InsertItemDalProcess();

            // Mail Notify Value
            processParam.CanMailNotify = ((UpdateItemBizProcess)param).CanMailNotify;

            // Time division Value
            processParam.CanRepetition = ((UpdateItemBizProcess)param).CanRepetition;

            // Image path Value
            processParam.ImagePath = ((UpdateItemBizProcess)param).ImagePath;

            // Interval Value
            processParam.IntervalTime = ((UpdateItemBizProcess)param).IntervalTime;

            // ItemDetail Value
            processParam.ItemDetail = ((UpdateItemBizProcess)param).ItemDetail;

            // Name Value
            processParam.Name = ((UpdateItemBizProcess)param).Name;

            // Order Value
            processParam.Order = ((UpdateItemBizProcess)param).Order;

            // Permission Value
            processParam.Permission = ((UpdateItemBizProcess)param).Permission;

            // ReservationBeginTime Value
            processParam.ReservationBeginTime = ((UpdateItemBizProcess)param).ReservationBeginTime;

            // ReservationEndTime Value
            processParam.ReservationEndTime = ((UpdateItemBizProcess)param).ReservationEndTime;

            // SimultaneousNumber Value
            processParam.SimultaneousNumber = ((UpdateItemBizProcess)param).SimultaneousNumber;

            // Unit Value
            processParam.Unit = ((UpdateItemBizProcess)param).Unit;

            // HolidayList Value
            processParam.HolidayList = ((UpdateItemBizProcess)param).HolidayList;

            // DisplayDateCount Value
            processParam.DisplayDateCount = ((UpdateItemBizProcess)param).DisplayDateCount;

            // DatetimeLength Value
            processParam.DatetimeLength = ((UpdateItemBizProcess)param).DatetimeLength;

            // Initialize of dal
            var dalFetch = new InsertItemDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                // Joins the caller's transaction when there is one, so the insert commits or rolls
                // back with it.
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            // Writes every value copied above in a single DAL call.
            dalFetch.UDIExecuteLogic(processParam);

            // The result is true whenever the insert returns.
            return new BizResult { Result = true };
        }
    }

    #endregion
}
