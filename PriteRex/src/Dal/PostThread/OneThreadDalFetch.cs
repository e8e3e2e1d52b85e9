/*
 * Loads a thread's root post and its direct replies in one query: two identical SELECTs on
 * postthread, one matching id and one matching parentthreadid, are combined with UNION ALL. The
 * nickname column uses the stored usernickname when username is empty; otherwise it uses the
 * friendlyname from userinfo for that user. Each returned row becomes a OneThreadDalResultElement.
 * Only one level of replies is fetched, because the second part matches parentthreadid directly
 * against the given thread id.
 */
using System;
using SYLAREL.DataAccess;
using SYLAREL.Core;
using SYLAREL.Data;

namespace PriteRex.Dal.PostThread
{
    public class OneThreadDalFetch : DalSelectFetch
    {
        #region 构造函数
        public OneThreadDalFetch()
        { }
        #endregion
        #region 重写方法
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = @"
(
" +
 "select \r\n"+
"    id, \r\n"+
"    forumid, \r\n"+
"    parentthreadid,\r\n"+
"    username,\r\n"+
"    posttitle,\r\n"+
"    postcontent,\r\n"+
"    IIf([username]='', usernickname, (select friendlyname from userinfo where userinfo.username=postthread.username)) as nickname,\r\n"+
"    postdatetime,\r\n"+
"    updatedatetime\r\n"+
"\r\n" +
"from postthread\r\n"+
"where id = "+((OneThreadDalProcess)param).ThreadId; 
 
            // UNION ALL keeps every row from both parts. The query has no ORDER BY, so row order
            // is whatever the database returns.
            SelectCommand += @"
)
union all

(
" +
 "select \r\n"+
"    id, \r\n"+
"    forumid, \r\n"+
"    parentthreadid,\r\n"+
"    username,\r\n"+
"    posttitle,\r\n"+
"    postcontent,\r\n"+
"    IIf([username]='', usernickname, (select friendlyname from userinfo where userinfo.username=postthread.username)) as nickname,\r\n"+
"    postdatetime,\r\n"+
"    updatedatetime\r\n"+
"\r\n" +
"from postthread\r\n" +
"where parentthreadid = " + ((OneThreadDalProcess)param).ThreadId +
@"
)
            ";
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            OneThreadDalResult dr = new OneThreadDalResult();
            foreach (Row row in dataContainer.Rows)
            {
                OneThreadDalResultElement e = new OneThreadDalResultElement();
                // The numeric columns go through ToString and Convert, so text that is not an
                // integer throws FormatException.
                e.ID =Convert.ToInt32(row[0].ToString());
                e.ForumId = Convert.ToInt32(row[1].ToString());
                e.ParentThreadId = Convert.ToInt32(row[2].ToString());
                e.UserName = row[3].ToString();
                e.PostTitle = row[4].ToString();
                e.PostContent = row[5].ToString();
                e.UserNickName = row[6].ToString();
                e.PostDatetime = Convert.ToDateTime(row[7].ToString());
                // An empty updatedatetime becomes DateTime.MinValue, which stands for a post that
                // was never edited.
                if (!string.IsNullOrEmpty(row[8].ToString()))
                    e.UpdateDatetime = Convert.ToDateTime(row[8].ToString());
                else
                    e.UpdateDatetime = DateTime.MinValue;

                dr.Add(e);
            }
            return dr;
        }
        #endregion
    }
}
