/*
 * Deletes one tag by ID with a single statement, joining the caller's transaction if set. Result
 * is true whenever the call returns without throwing.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.NewsLetter.NewsTags;

namespace PriteRex.Logic.NewsLetter.NewsTags
{
    /// <summary>
    /// タグを削除する（ニュースのないタグだけ：画面が GetNewsCountBizLogic で確かめる）
    /// </summary>
    public class DelTagBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DelTagBizProcess process = (DelTagBizProcess)param;
            DelTagDalProcess dp = new DelTagDalProcess();
            dp.TagID = process.TagID;
            DelTagDalFetch fetch = new DelTagDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // Nothing here counts the tag's news, so callers must run that check before this call.
            fetch.UDIExecuteLogic(dp);

            BizResult result = new BizResult();
            result.Result = true;
            return result;
        }
    }
}
