/*
 * Renames one tag by ID with a single update, joining the caller's transaction if set. The new
 * name is sent unchecked, and Result is true whenever the call returns.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.NewsTags;

namespace PriteRex.Logic.NewsLetter.NewsTags
{
    /// <summary>
    /// タグの名前を変更する
    /// </summary>
    public class UpdateTagBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdateTagBizProcess process = (UpdateTagBizProcess)param;
            UpdateTagDalProcess dp = new UpdateTagDalProcess();
            dp.TagID = process.TagID;
            dp.TagName = process.TagName;
            UpdateTagDalFetch fetch = new UpdateTagDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            fetch.UDIExecuteLogic(dp);

            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
    }
}
