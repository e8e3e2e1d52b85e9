/*
 * Saves a member's details by updating the existing row and adding one only when the update
 * changes nothing. BusinessLogicExecute runs both DAL fetches inside the caller's transaction when
 * one is set. dalProcess builds their parameter object from the business process.
 */
using SYLAREL.BusinessLogic;
using PriteRex.Dal.UserShoppingInfo;

namespace PriteRex.Logic.UserShoppingInfo
{
    /// <summary>
    /// 更新会员的详细信息；还没有时登录全部（会员登录时）
    /// </summary>
    public class UpdateUserDetailsBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            UpdateUserDetailsBizProcess process = (UpdateUserDetailsBizProcess)param;

            // Both fetches join the same transaction, so an insert that follows a zero-row update
            // commits or rolls back together with it.
            UpdateUserDetailsDalFetch update = new UpdateUserDetailsDalFetch();
            InsertUserDetailsDalFetch insert = new InsertUserDetailsDalFetch();
            if (SylarelTransaction != null)
            {
                update.JoinTransaction(SylarelTransaction);
                insert.JoinTransaction(SylarelTransaction);
            }

            // || short-circuits: when the update reports one or more rows, the insert never runs.
            // Result is false only when both calls report zero or fewer rows.
            BizResult result = new BizResult();
            // Dal 处理会编码参数，所以每次用新的参数
            result.Result = update.UDIExecuteLogic(dalProcess(process)) > 0
                || insert.UDIExecuteLogic(dalProcess(process)) > 0;
            return result;
        }
        #endregion

        /// <summary>
        /// Copies every property one to one; Sex and SecretQuestion stay ints.
        /// </summary>
        private static UpdateUserDetailsDalProcess dalProcess(UpdateUserDetailsBizProcess process)
        {
            UpdateUserDetailsDalProcess dp = new UpdateUserDetailsDalProcess();
            dp.UserID = process.UserID;
            dp.Simei = process.Simei;
            dp.Furigana = process.Furigana;
            dp.Sex = process.Sex;
            dp.Birthday = process.Birthday;
            dp.ZipCode = process.ZipCode;
            dp.Address = process.Address;
            dp.HomePhone = process.HomePhone;
            dp.Mobile = process.Mobile;
            dp.Fax = process.Fax;
            dp.PcMail = process.PcMail;
            dp.MobileMail = process.MobileMail;
            dp.CompanyName = process.CompanyName;
            dp.OfficialPosition = process.OfficialPosition;
            dp.LoginType = process.LoginType;
            dp.SecretQuestion = process.SecretQuestion;
            dp.SecretAnswer = process.SecretAnswer;
            return dp;
        }
    }
}
