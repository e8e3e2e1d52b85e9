/*
 * Adds one tag by name and does not return the new ID. Callers that need the ID run
 * GetCurrentInsertedBizLogic afterwards in the same transaction.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.NewsTags;

namespace PriteRex.Logic.NewsLetter.NewsTags
{
    /// <summary>
    /// タグを追加する
    /// </summary>
    public class InsertTagBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertTagBizProcess process = (InsertTagBizProcess)param;
            InsertTagDalProcess dp = new InsertTagDalProcess();
            dp.TagName = process.TagName;
            InsertTagDalFetch fetch = new InsertTagDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // The name is sent as given, with no check for empty or duplicate names.
            fetch.UDIExecuteLogic(dp);

            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
    }
}
