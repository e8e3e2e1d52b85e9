using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using PriteRex.Dal.UserShoppingInfo;

namespace PriteRex.Logic.UserShoppingInfo
{
    /// <summary>
    /// 取得会员的详细信息
    /// </summary>
    public class GetUserDetailsBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetUserDetailsDalProcess dp = new GetUserDetailsDalProcess();
            dp.UserID = ((GetUserDetailsBizProcess)param).UserID;

            GetUserDetailsDalFetch df = new GetUserDetailsDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }
            DalSelectResult dalResult = df.SelectExecuteLogic(dp);

            GetUserDetailsBizResult result = new GetUserDetailsBizResult();
            if (dalResult.Count == 0)
            {
                return result;
            }
            GetUserDetailsDalResultElement user = (GetUserDetailsDalResultElement)dalResult[0];
            result.Simei = user.Simei;
            result.Furigana = user.Furigana;
            result.ZipCode = user.ZipCode;
            result.Address = user.Address;
            result.HomePhone = user.HomePhone;
            result.Mobile = user.Mobile;
            result.Fax = user.Fax;
            result.PCMail = user.PCMail;
            result.MobileMail = user.MobileMail;
            result.Company = user.Company;
            result.OfficialPosition = user.OfficialPosition;
            result.LoginType = user.LoginType;
            result.SecretQuestion = user.SecretQuestion;
            result.SecretAnswer = user.SecretAnswer;
            result.Result = true;
            return result;
        }
        #endregion
    }
}
