/*
 * Fetches one forum's name by id and decodes it with StringUtility.StringDecode. Result reports
 * whether a name was found.
 */
namespace PriteRex.Logic.BBS
{
    using PriteRex.Dal.BBS;
    using SYLAREL.BusinessLogic;
    using SYLAREL.Core;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 一つのフォーラムの名前を取得する（なければ Result が false）
    /// </summary>
    public class SingleForunInfoBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            SingleForunInfoDalProcess dp = new SingleForunInfoDalProcess();
            // The id is converted to a string for the DAL parameter.
            dp.ID = ((SingleForunInfoBizProcess)param).ID.ToString();

            DalSelectFetch fetch = new SingleForunInfoDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            // The cast requires the fetch to return a SingleForunInfoDalResult, and its ForumName
            // carries the name.
            SingleForunInfoDalResult forum = (SingleForunInfoDalResult)fetch.SelectExecuteLogic(dp);

            SingleForunInfoBizResult result = new SingleForunInfoBizResult();
            result.ForumName = StringUtility.StringDecode(forum.ForumName);
            // Result is based on whether the raw name is null, not on the decoded value.
            result.Result = forum.ForumName != null;
            return result;
        }
    }
}
