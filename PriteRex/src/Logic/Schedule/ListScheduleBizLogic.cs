/*
 * Lists schedules from a start date for either a user or a group. A null or empty UserName selects
 * the group query with GroupID and also fetches the group's name through GetGroupInfoBizLogic.
 * Otherwise the user query runs with UserName. Both queries yield ListScheduleDalResultElement
 * rows, which Fill copies into result elements, and ListAllMemberScheduleBizLogic reuses the same
 * Fill.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using PriteRex.Logic.GroupInfo;
using PriteRex.Dal.Schedule;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// 用户（UserName，作者或参加者）的，没有用户的时候组（GroupID）的 7 天的日程
    /// </summary>
    public class ListScheduleBizLogic : BizLogic
    {
        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListScheduleBizProcess p = (ListScheduleBizProcess)param;
            ListScheduleBizResult result = new ListScheduleBizResult();

            //构造 Dal 参数 , Dal 处理
            ListScheduleDalFetch df;
            FetchProcessParam dp;
            // When both a user name and a group ID are given, UserName wins, GroupID is ignored
            // and GroupName stays null.
            if (string.IsNullOrEmpty(p.UserName))
            {
                df = new ListGroupScheduleDalFetch();
                dp = new ListGroupScheduleDalProcess { GroupID = p.GroupID, StartDate = p.StartDate };
                // The group lookup receives this logic's SylarelTransaction, so both reads share
                // it when one is set.
                GetGroupInfoBizLogic group = new GetGroupInfoBizLogic { SylarelTransaction = SylarelTransaction };
                result.GroupName = ((GetGroupInfoBizResult)group.Execute(new GetGroupInfoBizProcess { GroupId = p.GroupID })).GroupName;
            }
            else
            {
                df = new ListScheduleDalFetch();
                dp = new ListScheduleDalProcess { UserName = p.UserName, StartDate = p.StartDate };
            }
            if (SylarelTransaction != null)
            {
                df.JoinTransaction(SylarelTransaction);
            }

            //构造返回结果
            foreach (ListScheduleDalResultElement e in df.SelectExecuteLogic(dp))
            {
                result.DataList.Add(Fill(new ListScheduleBizResultElement(), e));
            }
            // Result is true even when no rows come back.
            result.Result = true;
            return result;
        }
        #endregion

        /// <summary>
        /// 一行的值复制到结果
        /// </summary>
        internal static T Fill<T>(T element, ListScheduleDalResultElement e) where T : ListScheduleBizResultElement
        {
            // Copies nine fields, leaving out Description, which only ScheduleDetailBizLogic
            // returns. Returning the element lets a caller create and fill it in one expression,
            // for example Fill(new ListAllMemberScheduleBizResultElement(), e).
            element.ID = e.ID;
            element.Title = e.Title;
            element.StartTime = e.StartTime;
            element.EndTime = e.EndTime;
            element.Type = e.Type;
            element.RepeatString = e.RepeatString;
            element.AuthorID = e.AuthorID;
            element.GroupID = e.GroupID;
            element.Status = e.Status;
            return element;
        }
    }
}
