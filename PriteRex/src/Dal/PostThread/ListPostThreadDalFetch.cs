/*
 * Fetches one page of a forum's thread-starting posts, newest first, each with its reply count.
 * SetSelectCommand builds the SQL and parameters from a ListPostThreadDalProcess, and
 * SelectResultProcessing then reads each row by column position into a
 * ListPostThreadDalResultElement. Because of that, the select list and the row indices must change
 * together.
 */
using System;
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    /// <summary>
    /// フォーラムのスレッドを新しい順に1ページ分取得する（返信の数つき）
    /// </summary>
    public class ListPostThreadDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListPostThreadDalProcess process = (ListPostThreadDalProcess)param;
            // A parentthreadid of 0 marks a thread start, and the subquery counts the rows whose
            // parentthreadid is this row's id to give the reply count in column 6.
            SelectCommand = "select top " + process.OnePageMaxItemsCount +
                " id, forumid, posttitle, postcontent, postdatetime, clickcount," +
                " (select count(*) from postthread as reply where reply.parentthreadid = postthread.id) as replycount" +
                " from postthread where forumid = ? and parentthreadid = 0";
            Parameters = new object[] { process.ForumId };

            // 1ページ目以外は前のページのスレッドを除く
            if (process.PageIndex > 1)
            {
                // With PageIndex 3 and 10 a page, the subquery drops the newest 20 ids and top 10
                // returns threads 21 to 30. A PageIndex of 1 or less gives the first page.
                SelectCommand += " and id not in (select top " + (process.PageIndex - 1) * process.OnePageMaxItemsCount +
                    " id from postthread where forumid = ? and parentthreadid = 0 order by id desc)";
                Parameters = new object[] { process.ForumId, process.ForumId };
            }
            // This is added last, after the optional filter, and both orderings must stay id desc
            // for the pages to line up.
            SelectCommand += " order by id desc";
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
                thread.PostDatetime = Convert.ToDateTime(row[4].ToString());
                thread.ClickCount = Convert.ToInt32(row[5]);
                thread.ReplyCount = Convert.ToInt32(row[6]);
                result.Add(thread);
            }
            return result;
        }
    }
}
