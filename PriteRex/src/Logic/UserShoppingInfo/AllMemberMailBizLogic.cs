/*
 * Sends one title and body to each member row the mail query returns, passing that row's PcMail to
 * MailUtil.
 */
using SYLAREL.BusinessLogic;
using System;
using PriteRex.Dal.UserShoppingInfo;
using PriteRex.Utility;

namespace PriteRex.Logic.UserShoppingInfo
{
    /// <summary>
    /// 给有邮件地址的所有会员发同一封邮件；失败时 Result 为 false，ResultData 是错误信息
    /// </summary>
    public class AllMemberMailBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            AllMemberMailBizProcess process = (AllMemberMailBizProcess)param;
            AllMemberMailDalFetch df = new AllMemberMailDalFetch();
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            BizResult result = new BizResult();
            // The query also runs inside the try. An exception from the query or from a send stops
            // the loop at that member, after the calls for earlier members have already run. The
            // exception's message goes to ResultData, and Result is set to false.
            try
            {
                MailUtil mail = new MailUtil();
                foreach (AllMemberMailDalResultElement member in df.SelectExecuteLogic(null))
                {
                    mail.SendMailToMember(member.PcMail, process.MailTitle, process.MailContent);
                }
                result.Result = true;
            }
            catch (Exception ex)
            {
                result.Result = false;
                result.ResultData = ex.Message;
            }
            return result;
        }
        #endregion
    }
}
