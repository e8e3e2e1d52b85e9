/*
 * Validates a new post or reply and inserts it. Action must be set and ForumId nonzero. A "Reply"
 * needs a nonzero ParentThreadId, and an "Insert" needs ParentThreadId 0. A failed check throws
 * SylarelException. Title, content and nickname pass through HtmlSanitize, then are copied with
 * the current time into an InsertPostThreadDalProcess.
 */
using System;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Web.Util;
using PriteRex.Dal.PostThread;

namespace PriteRex.Logic.PostThread
{
    public class InsertPostThreadBizLogic : BizLogic
    {
        #region 构造函数
        public InsertPostThreadBizLogic()
        {
        }
        #endregion

        #region 重写方法
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            if (string.IsNullOrEmpty(((InsertPostThreadBizProcess)param).Action))
            {
                // Thrown without ErrorType.Logic, unlike the checks below.
                throw new SylarelException("Error Code 01");
            }

            if (((InsertPostThreadBizProcess)param).ForumId == 0)
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Logic };
            }

            // For Action "Reply" with ParentThreadId 0 this throws. An Action other than "Reply"
            // or "Insert" passes both of these checks.
            if (string.Equals(((InsertPostThreadBizProcess)param).Action, "Reply") && ((InsertPostThreadBizProcess)param).ParentThreadId == 0)
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Logic };
            }

            if (string.Equals(((InsertPostThreadBizProcess)param).Action, "Insert") && ((InsertPostThreadBizProcess)param).ParentThreadId != 0)
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Logic };
            }

            InsertPostThreadDalProcess ptdp = new InsertPostThreadDalProcess();

            ptdp.ForumId = ((InsertPostThreadBizProcess)param).ForumId;
            ptdp.ParentThreadId = ((InsertPostThreadBizProcess)param).ParentThreadId;
            ptdp.PostContent = HtmlSanitize.Sanitize(((InsertPostThreadBizProcess)param).PostContent);
            // The post time is taken here from the server's local clock, not from the caller.
            ptdp.PostDatetime = DateTime.Now;
            ptdp.PostTitle = HtmlSanitize.Sanitize(((InsertPostThreadBizProcess)param).PostTitle);
            // UserName is copied as given, without HtmlSanitize.
            ptdp.UserName = ((InsertPostThreadBizProcess)param).UserName;
            ptdp.UserNickName = HtmlSanitize.Sanitize(((InsertPostThreadBizProcess)param).UserNickName);

            InsertPostThreadDalFetch ptdf = new InsertPostThreadDalFetch();
            // Joining makes the insert commit or roll back with the caller's transaction. Without
            // one, it runs on its own.
            if (SylarelTransaction != null)
            {
                ptdf.JoinTransaction(SylarelTransaction);
            }
            ptdf.UDIExecuteLogic(ptdp);

            BizResult result = new BizResult();
            result.Result = true;

            return result;
        }
        #endregion
    }
}
