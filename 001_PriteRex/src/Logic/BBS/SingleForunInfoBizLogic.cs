using SYLAREL.BusinessLogic;
using PriteRex.Dal.BBS;

namespace PriteRex.Logic.BBS
{
    /// <summary>
    /// 一つのフォーラムの情報（フォーラム名）
    /// </summary>
    public class SingleForunInfoBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            SingleForunInfoDalProcess dp = new SingleForunInfoDalProcess();
            dp.ID = ((SingleForunInfoBizProcess)param).ID.ToString();

            SingleForunInfoDalFetch fetch = new SingleForunInfoDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }
            SingleForunInfoDalResult dalResult = (SingleForunInfoDalResult)fetch.SelectExecuteLogic(dp);

            SingleForunInfoBizResult result = new SingleForunInfoBizResult();
            result.ForumName = dalResult.ForumName;
            result.Result = dalResult.ForumName != null;
            return result;
        }
    }
}
