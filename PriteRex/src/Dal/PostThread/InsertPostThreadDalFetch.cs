/*
 * Inserts one postthread row from InsertPostThreadDalProcess. A ParentThreadId of 0 makes it a
 * thread start that CountPostThreadDalFetch counts; any other value makes it a reply, which
 * DeletePostThreadDalFetch removes along with its parent.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    public class InsertPostThreadDalFetch : DalUdiFetch
    {
        #region 构造函数
        public InsertPostThreadDalFetch()
        {
        }
        #endregion

        #region 重写方法
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertPostThreadDalProcess process = (InsertPostThreadDalProcess)param;
            UDICommand = "insert into postthread (forumid, parentthreadid, username, usernickname, posttitle, postcontent, postdatetime) values (?, ?, ?, ?, ?, ?, ?);";
            // Seven values are bound in column order.
            Parameters = new object[] { process.ForumId, process.ParentThreadId, process.UserName, process.UserNickName, process.PostTitle, process.PostContent, process.PostDatetime };
        }
        #endregion
    }
}
