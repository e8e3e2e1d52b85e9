/*
 * Fetches one member's details by UserID and copies the first returned row into
 * GetUserDetailsBizResult, decoding each field except SecretQuestion. With no row, the result
 * comes back without Result set and with every property unset. Result becomes true only after all
 * fields are copied.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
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
            // An empty query result ends here, before any cast to GetUserDetailsDalResultElement.
            if (dalResult.Count == 0)
            {
                return result;
            }
            // 登录时 Dal 编码了文字，所以返回会员写的原文
            GetUserDetailsDalResultElement user = (GetUserDetailsDalResultElement)dalResult[0];
            result.Simei = StringUtility.StringDecode(user.Simei);
            result.Furigana = StringUtility.StringDecode(user.Furigana);
            result.ZipCode = StringUtility.StringDecode(user.ZipCode);
            result.Address = StringUtility.StringDecode(user.Address);
            result.HomePhone = StringUtility.StringDecode(user.HomePhone);
            result.Mobile = StringUtility.StringDecode(user.Mobile);
            result.Fax = StringUtility.StringDecode(user.Fax);
            result.PCMail = StringUtility.StringDecode(user.PCMail);
            result.MobileMail = StringUtility.StringDecode(user.MobileMail);
            result.Company = StringUtility.StringDecode(user.Company);
            result.OfficialPosition = StringUtility.StringDecode(user.OfficialPosition);
            result.LoginType = StringUtility.StringDecode(user.LoginType);
            // SecretQuestion is copied as stored, with no StringDecode, unlike the fields around
            // it.
            result.SecretQuestion = user.SecretQuestion;
            result.SecretAnswer = StringUtility.StringDecode(user.SecretAnswer);
            result.Result = true;
            return result;
        }
        #endregion
    }
}
