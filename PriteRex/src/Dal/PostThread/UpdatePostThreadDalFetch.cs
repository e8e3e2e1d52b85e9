/*
 * Builds the UPDATE that rewrites one post's title and content and stamps updatedatetime with the
 * current local time, for the UDI fetch base to run.
 */
using System;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    public class UpdatePostThreadDalFetch : DalUdiFetch
    {
        #region 构造函数
        public UpdatePostThreadDalFetch()
        {
        }
        #endregion

        #region 重写方法
        public override void SetUDICommand(FetchProcessParam param)
        {
            // A null value becomes an empty string, and single quotes are doubled so the text
            // stays inside the literal: O'Neil is written as 'O''Neil'. The date is placed between
            // # signs and formatted by DateTime's default ToString for the current culture.
            UDICommand = "update postthread set posttitle = '" + (((UpdatePostThreadDalProcess)param).PostTitle ?? "").Replace("'", "''") + "', postcontent = '" + (((UpdatePostThreadDalProcess)param).PostContent ?? "").Replace("'", "''") +
                "', updatedatetime = #"+DateTime.Now+"# where id = "+((UpdatePostThreadDalProcess)param).ID+";";
        }
        #endregion
    }
}
