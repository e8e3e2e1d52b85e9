/*
 * Reads the ID of the most recently added tag as a scalar and returns the raw object in
 * ResultData.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.NewsTags;

namespace PriteRex.Logic.NewsLetter.NewsTags
{
    /// <summary>
    /// 最後に追加されたタグのID（ResultData）。InsertTagBizLogic と同じトランザクションで呼ぶ
    /// </summary>
    public class GetCurrentInsertedBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetCurrentInsertedDalFetch fetch = new GetCurrentInsertedDalFetch();
            // The read is only tied to the insert when both calls share the caller's transaction.
            // Without one, the fetch runs unjoined.
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            BizResult result = new BizResult();
            // The scalar query takes no parameter, so null is passed. The value is not converted,
            // so callers must cast it.
            result.ResultData = fetch.ScalarExecuteLogic(null);
            result.Result = true;
            return result;
        }
    }
}
