/*
 * Copies the ID from an UpdateClickCountBizProcess into an UpdateClickCountDalProcess and runs it
 * through UpdateClickCountDalFetch's UDIExecuteLogic, then returns a true result.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.Products;
using SYLAREL.DataAccess;

namespace PriteRex.Logic.Products
{
    public class UpdateClickCountBizLogic : BizLogic
    {
        public UpdateClickCountBizLogic()
        {
        }

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdateClickCountDalProcess process = new UpdateClickCountDalProcess();
            process.ID = ((UpdateClickCountBizProcess)param).ID;
            UpdateClickCountDalFetch fetch = new UpdateClickCountDalFetch();
            // When this logic holds a transaction, the fetch joins it so the update becomes part
            // of that shared unit of work; otherwise no transaction is joined.
            if (this.SylarelTransaction != null)
            {
                fetch.JoinTransaction(this.SylarelTransaction);
            }
            fetch.UDIExecuteLogic(process);
            return new BizResult() { Result = true };
        }
    }
}
