using System;
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    /// <summary>
    /// フォーラムのスレッドの一ページ（新しい順）と返信数
    /// </summary>
    public class ListPostThreadDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListPostThreadDalProcess process = (ListPostThreadDalProcess)param;
            SelectCommand = "select top " + process.OnePageMaxItemsCount
                + " id, forumid, posttitle, postcontent, postdatetime,"
                + " (select count(*) from postthread as reply where reply.parentthreadid = postthread.id)"
                + " from postthread where forumid = ? and parentthreadid = 0";
            Parameters = new object[] { process.ForumId };
            if (process.PageIndex > 1)
            {
                SelectCommand += " and id not in (select top " + (process.PageIndex - 1) * process.OnePageMaxItemsCount
                    + " id from postthread where forumid = ? and parentthreadid = 0 order by postdatetime desc, id desc)";
                Parameters = new object[] { process.ForumId, process.ForumId };
            }
            SelectCommand += " order by postdatetime desc, id desc";
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                ListPostThreadDalResultElement thread = new ListPostThreadDalResultElement();
                thread.ID = Convert.ToInt32(row[0]);
                thread.ForumId = Convert.ToInt32(row[1]);
                thread.PostTitle = row[2].ToString();
                thread.PostContent = row[3].ToString();
                thread.PostDatetime = Convert.ToDateTime(row[4]);
                thread.ReplyCount = Convert.ToInt32(row[5]);
                result.Add(thread);
            }
            return result;
        }
    }
}
