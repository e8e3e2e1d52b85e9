/*
 * Builds an internal weekly schedule page as raw HTML strings that are placed into label controls.
 * Each window covers seven consecutive days starting from a date taken from the query string, or
 * from today. Init renders the group navigation list and the help and register controls. Load
 * validates the query string into fields and then chooses one of three views from GroupID: the
 * caller's own schedule, all users of the configured groups, or a single group with its shared row
 * above its members. Each view fetches entries through a business-logic object and sorts them into
 * per-day cell strings and extra span rows, using getLineFormat for each entry's link and
 * CreateMidasi for the date header rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.BusinessLogic;
using PriteRex.Logic.Schedule;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using SYLAREL.Log;
using SYLAREL.Web;
using System.Text;
using PriteRex.Logic.GroupInfo;

namespace WebApplication.Internal.Schedule
{
    public partial class Default : InternalPage
    {

        /// <summary>
        /// Raw GroupID query value. An empty value selects the caller's own schedule, "-1" selects
        /// all members of the configured groups, and any other integer selects one group. It is
        /// filled by initQueryString and read by the dispatch and render methods, and it is also
        /// concatenated straight into the generated links.
        /// </summary>
        private string QueryString_GroupId = string.Empty;
        /// <summary>
        /// Year, Month and Day stay as raw strings. They are used only as a set: if any one is
        /// empty, the window starts today.
        /// </summary>
        private string QueryString_Year = string.Empty;
        private string QueryString_Month = string.Empty;
        private string QueryString_Day = string.Empty;
        /// <summary>
        /// 1-based page into the user list that the pager controls. A value of 0, or a missing
        /// parameter, becomes 1.
        /// </summary>
        private int QueryString_PageIndex = 1;

        /// <summary>
        /// Composite format with four placeholders. {0} is the schedule id inside the detail URL,
        /// {1} and {2} are the start and end text joined by "～", and {3} is the title, which
        /// callers HTML-encode first. getLineFormat prefixes icons to this text, and callers then
        /// run string.Format on the result.
        /// </summary>
        private const string LinkFormat = "<a href=\"ScheduleDetail.aspx?ID={0}\">{1}～{2}&nbsp;&nbsp;{3}</a></br>";
        /// <summary>
        /// Seven columns are assumed throughout. The 6 bounds in the span math must change together
        /// with this value.
        /// </summary>
        private const int DisplayDays = 7;

        /// <summary>
        /// These two steps do not depend on the query string, so they can run before the query
        /// fields are filled.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            initGroupList();
            InitInterface();
        }
        /// <summary>
        /// The order of these calls matters. initScheduleTable and every render method read the
        /// fields that initQueryString sets, so swapping the calls would render with the empty
        /// defaults.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            initQueryString();
            initScheduleTable();
        }
        private void InitInterface()
        {
            // Link text for the register link comes from the message table.
            HyperLinkRigist.Text = MessageManager.GetValue("ScheduleD0001");
            // Opens a help page whose file name includes the session's UI culture, in a small
            // popup window. The trailing "return false" cancels the image button's own click
            // action, so only the popup opens.
            ImageCanClickHelp.OnClientClick = "window.open('../Help/Schedule." + WebSession.UICulture + ".htm', '', 'width=500,height=400,location=0'); return false;";
            ImageCanClickHelp.ImageUrl = "../../App_Themes/Default/Images/System/Help.png";
        }
        /// <summary>
        /// Checks each of the five parameters with ValidateInteger before storing it. The first
        /// failure ends the request with a NotPermit SylarelException carrying message AdminE0002.
        /// Later code calls Convert.ToInt32 on these strings and writes GroupID into hrefs, and it
        /// relies on this check having passed first.
        /// </summary>
        private void initQueryString()
        {
            //需要注意的是クエリ パラメータを使う時にはnullに注意
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["GroupID"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.NotPermit };
            }
            // Stored as the raw string. Dispatch later compares it against "-1" as text, not as a
            // number.
            QueryString_GroupId = Request.QueryString["GroupID"];

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Year"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.NotPermit };
            }

            QueryString_Year = Request.QueryString["Year"];

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Month"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.NotPermit };
            }
            QueryString_Month = Request.QueryString["Month"];

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Day"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.NotPermit };
            }
            QueryString_Day = Request.QueryString["Day"];

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Page"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.NotPermit };
            }
            // When Page is absent, the value is null, and Convert.ToInt32 on a null string returns
            // 0. The next line then maps 0 to the first page.
            QueryString_PageIndex = Convert.ToInt32(Request.QueryString["Page"]);
            // Only 0 is remapped to 1. For example, "?Page=3" gives page 3, and "?GroupID=5" with
            // no Page gives page 1.
            QueryString_PageIndex = QueryString_PageIndex == 0 ? 1 : QueryString_PageIndex;
        }
        /// <summary>
        /// Renders the left-hand navigation into LabelGroupList. The list has a heading, a link to
        /// the caller's own view, a link to the all-members view, and one link per permitted group.
        /// </summary>
        private void initGroupList()
        {
            ListGroupInfoBizLogic logic = new ListGroupInfoBizLogic();
            // Passing null as the process lists every group. Filtering to the permitted groups
            // happens in the loop below.
            ListGroupInfoBizResult groupInfo = (ListGroupInfoBizResult)logic.Execute(null);
            StringBuilder sb = new StringBuilder();

            sb.Append("<h1>");
            sb.Append(MessageManager.GetValue("ScheduleD0006"));
            sb.Append("</h1>");
            // A link without GroupID leads initScheduleTable to the self view.
            sb.Append("<ul id=\"GroupItem\"><li><a href=\"Default.aspx\">");
            sb.Append(MessageManager.GetValue("ScheduleD0029"));
            sb.Append("</a></li>\r\n");

            // GroupID=-1 is the value initScheduleTable routes to initAllMemberSchedule.
            sb.Append("<li><a href=\"Default.aspx?GroupID=-1\">");
            sb.Append(MessageManager.GetValue("ScheduleD0007"));
            sb.Append("</a></li>\r\n");
            foreach (var item in groupInfo.DataList)
            {
                // A group is listed only when its id, as a string, appears in
                // CaSettings.InternalPageUserGroup. The all-members view passes the same setting
                // as its group list, so the navigation and that view cover the same set of groups.
                if (!CaSettings.InternalPageUserGroup.Contains(((ListGroupInfoBizResultElement)item).GroupID.ToString()))
                {
                    continue;
                }

                sb.Append("<li><a href=\"Default.aspx?GroupID=");
                sb.Append(((ListGroupInfoBizResultElement)item).GroupID);
                sb.Append("\">");
                // The group name is free text and is written into markup, so it is HTML-encoded.
                // The numeric GroupID above is written as is.
                sb.Append(HttpUtility.HtmlEncode(((ListGroupInfoBizResultElement)item).GroupName));
                sb.Append("</a></li>\r\n");
            }
            sb.Append("</ul>");

            // The whole list is emitted as one string, so the label must render its Text without
            // encoding for the links to appear.
            LabelGroupList.Text = sb.ToString();
        }
        /// <summary>
        /// Chooses the window's first day and hands it to one of the three views.
        /// </summary>
        private void initScheduleTable()
        {
            //使用年月联合解决超越琉璃月的问题。。。。（果然）
            DateTime dt = System.DateTime.Now.Date;
            // All three parts are required. A request with Year and Month but no Day falls back to
            // today. Values that do not form a calendar date, such as Month=2 with Day=30, make
            // the DateTime constructor throw ArgumentOutOfRangeException.
            if (!string.IsNullOrEmpty(QueryString_Day) && !string.IsNullOrEmpty(QueryString_Month) && !string.IsNullOrEmpty(QueryString_Year))
            {
                dt = new DateTime(Convert.ToInt32(QueryString_Year), Convert.ToInt32(QueryString_Month), Convert.ToInt32(QueryString_Day));
            }

            // Dispatch rules: an empty GroupID gives the self view, the exact text "-1" gives all
            // members, and any other value is treated as a single group id.
            if (!string.IsNullOrEmpty(QueryString_GroupId))
            {
                if (string.Equals(QueryString_GroupId, "-1"))
                {
                    this.initAllMemberSchedule(dt);
                }
                else
                {
                    this.initSpecifiedGroupSchedule(dt);
                }

            }
            else
            {
                initSelfSchedule(dt);
            }
        }

        /// <summary>
        /// Renders one block per user on the current page of the configured groups. Each block has
        /// a day row of seven cells plus one extra row per multi-day span. Users are fetched first
        /// so that schedule entries can be matched to them by AuthorID.
        /// </summary>
        public void initAllMemberSchedule(DateTime dt)
        {
            // Per-user state keyed by user name. The first dictionary holds the seven day-cell
            // strings, the second the display name, and the third the span rows. Schedule entries
            // look up these keys by AuthorID, so both sides must use the same user-name values.
            Dictionary<string, string[]> userSchedule = new Dictionary<string, string[]>();
            Dictionary<string, string> userFriendlyName = new Dictionary<string, string>();
            Dictionary<string, List<string>> uncommonSchedule = new Dictionary<string, List<string>>();

            //复数页的场合，统计出人员一览
            ListGroupUsersBizProcess process = new ListGroupUsersBizProcess();
            // This method is reached only when GroupID is "-1", so this condition always holds on
            // that path. The user query is limited to the configured internal groups.
            if (string.Equals(QueryString_GroupId, "-1"))
                process.GroupList = CaSettings.InternalPageUserGroup;
            // Page size and index go to the query. Only one page of users is returned, together
            // with a total count that the pager uses.
            process.OnePageMaxItemsCount = CaSettings.AdminTableMaxDataCount;
            process.PageIndex = QueryString_PageIndex;
            ListGroupUsersBizLogic userLogic = new ListGroupUsersBizLogic();
            ListGroupUsersBizResult userResult = (ListGroupUsersBizResult)userLogic.Execute(process);

            //Pagerの设置
            PageDivider1.ItemCount = userResult.TotalUserCount;
            PageDivider1.DispalyPageCount = CaSettings.AdminTablePageDividerDisplayCount;
            PageDivider1.OnePageMaxItemCount = CaSettings.AdminTableMaxDataCount;
            PageDivider1.Visible = true;

            foreach (var item in userResult.DataList)
            {
                ListGroupUsersBizResultElement element = (ListGroupUsersBizResultElement)item;
                // A user who belongs to several groups can appear more than once. The ContainsKey
                // guard keeps the first occurrence, because Dictionary.Add throws on a duplicate
                // key.
                if (!userSchedule.ContainsKey(element.UserName))
                {
                    userSchedule.Add(element.UserName, new string[DisplayDays]);
                    userFriendlyName.Add(element.UserName, element.FriendlyName);
                    uncommonSchedule.Add(element.UserName, new List<string>());
                }
            }

            ListAllMemberScheduleBizProcess p = new ListAllMemberScheduleBizProcess();
            // The window's first day is passed to the query. Which date range it returns is
            // decided inside ListAllMemberScheduleBizLogic.
            p.StartDate = dt;
            ListAllMemberScheduleBizLogic l = new ListAllMemberScheduleBizLogic();
            ListAllMemberScheduleBizResult userInfo = (ListAllMemberScheduleBizResult)l.Execute(p);

            foreach (var item in userInfo.DataList)
            {
                ListAllMemberScheduleBizResultElement e = (ListAllMemberScheduleBizResultElement)item;

                // Entries whose author is not among the users on this page get no row, so each
                // page shows only its own users' entries.
                if (!userSchedule.ContainsKey(e.AuthorID))
                {
                }
                else
                {

                    // Icons are chosen from the entry's type and status. The returned format still
                    // holds placeholders {0} to {3}.
                    string link = getLineFormat(e.Type, e.Status);
                    // The title is encoded before formatting because the format string is markup
                    // and string.Format inserts values unchanged.
                    string title = HttpUtility.HtmlEncode(e.Title);
                    // Type 0, a dated entry, goes into the column of its start date. The else-if
                    // chain places it in at most one column, and start dates outside dt..dt+6 are
                    // dropped. For example, with dt on the 10th, an entry starting on the 12th
                    // from 09:00 to 10:30 is appended to column 2 as "09:00～10:30".
                    if (e.Type == 0)
                    {
                        // Author and Datetime assign array
                        if (e.StartTime.Date == dt.Date)
                        {
                            userSchedule[e.AuthorID][0] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(1).Date)
                        {
                            userSchedule[e.AuthorID][1] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(2).Date)
                        {
                            userSchedule[e.AuthorID][2] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(3).Date)
                        {
                            userSchedule[e.AuthorID][3] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(4).Date)
                        {
                            userSchedule[e.AuthorID][4] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(5).Date)
                        {
                            userSchedule[e.AuthorID][5] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(6).Date)
                        {
                            userSchedule[e.AuthorID][6] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                    }
                    else if (e.Type == 1)
                    {
                        // Type 1, a repeating entry, is tested against each of the seven dates
                        // independently. It can therefore fill several columns, showing the clock
                        // part of StartTime and EndTime in each one.
                        CycleDatetime td = CycleDatetime.Parse(e.RepeatString);
                        if (td.Compare(dt.Date))
                        {
                            userSchedule[e.AuthorID][0] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(1).Date))
                        {
                            userSchedule[e.AuthorID][1] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(2).Date))
                        {
                            userSchedule[e.AuthorID][2] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(3).Date))
                        {
                            userSchedule[e.AuthorID][3] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(4).Date))
                        {
                            userSchedule[e.AuthorID][4] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(5).Date))
                        {
                            userSchedule[e.AuthorID][5] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(6).Date))
                        {
                            userSchedule[e.AuthorID][6] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                    }
                    else if (e.Type == 2)
                    {
                        // Type 2, a multi-day span, becomes its own table row. The start column is
                        // the day offset of the start date from dt, clamped at 0, so a span that
                        // began before the window starts in column 0.
                        int start = (e.StartTime.Date - dt.Date).Days < 0 ? 0 : (e.StartTime.Date - dt.Date).Days;
                        // An offset above 6 means the span begins after the last shown day. It
                        // gets no row, and an info message is logged.
                        if (start > 6) 
                        {
                            //続く日数が7日間の場合 if文が落とすためここでは落とさない
                            Logger.Info("潜在的なバグ[Default.aspx.AllMember.cs 002] DBアクセスクエリに不具合が出る可能性がある");
                            continue;
                        }
                        // The end column is clamped to 6. For example, with dt on the 10th, a span
                        // from the 8th to the 12th gives start 0 and end 2: a Continuous cell with
                        // colspan 3, then an empty cell with colspan 4. A span from the 13th to
                        // the 20th gives start 3 and end 6: an empty cell with colspan 3, then a
                        // Continuous cell with colspan 4. Both rows total the 7 day columns.
                        int end = (e.EndTime.Date - dt.Date).Days <= 6 ? (e.EndTime.Date - dt.Date).Days : 6 ;
                        StringBuilder sb = new StringBuilder();
                        sb.Append("<tr>");
                        if (start > 0)
                        {
                            sb.Append("<td class=\"ContinuousEmpty\" colspan=\"");
                            sb.Append(start.ToString());
                            sb.Append("\">");
                            sb.Append("&nbsp;</td>");
                        }
                        sb.Append("<td class=\"Continuous\" colspan=\"");
                        sb.Append((end - start + 1).ToString());
                        sb.Append("\">");
                        // Spans show their start and end dates as MM/dd rather than clock times.
                        sb.Append(string.Format(link, e.ID, e.StartTime.ToString("MM/dd"), e.EndTime.ToString("MM/dd"), title));
                        sb.Append("</td>");
                        if (6 - end > 0)
                        {
                            sb.Append("<td class=\"ContinuousEmpty\" colspan=\"");
                            sb.Append((6 - end).ToString());
                            sb.Append("\">");
                            sb.Append("&nbsp;</td>");
                        }
                        sb.Append("</tr>");
                        // The span row is kept per author and is written right after that author's
                        // day row. Its count sets the rowspan of the name cell.
                        uncommonSchedule[e.AuthorID].Add(sb.ToString());
                    }

                }
            }

            // Style create process
            StringBuilder line = new StringBuilder();
            // Assembles the table: a date header row, then for each user a name cell, seven day
            // cells and any span rows.
            line.Append("<table id=\"ScheduleTable\">");
            // The first header row uses "-1", so its date links keep the all-members view.
            line.Append(this.CreateMidasi("-1", dt));
            // The counter starts at 1, and a header row is inserted whenever it reaches a multiple
            // of 4. The result is three users before the first repeated header and four users
            // between later ones.
            int count = 1;

            foreach (var de in userSchedule.Keys)
            {
                if (count % 4 == 0)
                {
                    line.Append(this.CreateMidasi(this.QueryString_GroupId, dt));
                }

                line.Append("<tr>");
                line.Append("<td class=\"Header\"");
                // The name cell spans the day row plus every span row that follows it. For
                // example, two spans give rowspan 3. This is why span rows contain only the 7 day
                // cells.
                if (uncommonSchedule[de].Count > 0)
                {
                    line.Append("rowspan=\"" + (uncommonSchedule[de].Count + 1) + "\"");
                }
                line.Append(">");
                // Falls back to the user name when the friendly name is empty or null, and encodes
                // whichever one is shown.
                line.Append(HttpUtility.HtmlEncode(string.IsNullOrEmpty(userFriendlyName[de]) ? de : userFriendlyName[de]));
                line.Append("</td>");
                for (int i = 0; i < DisplayDays; i++)
                {
                    line.Append("<td>");
                   
                    // Each day cell links to Edit.aspx with Mode=0, the user and that cell's date.
                    // The user name is URL-encoded for the query and then HTML-encoded for the
                    // attribute.
                    line.Append("<a href=\"Edit.aspx?Mode=0&UserName=");
                    line.Append(HttpUtility.HtmlEncode(HttpUtility.UrlEncode(de)));
                    line.Append("&Year=");
                    // The date comes from dt.AddDays(i), so month and year boundaries are handled.
                    // For example, dt of 30 January with i=3 gives Year, Month and Day for 2
                    // February.
                    line.Append(dt.AddDays(i).Year.ToString());
                    line.Append("&Month=");
                    line.Append(dt.AddDays(i).Month.ToString());
                    line.Append("&Day=");
                    line.Append(dt.AddDays(i).Day.ToString());
                    line.Append("\"><img src=\"../../App_Themes/Default/Images/System/CommentHS.png\" alt=\"");
                    line.Append(MessageManager.GetValue("ScheduleD0001"));
                    line.Append("\" height=\"16\" /></a><br/>");
                    // This is the link markup collected for that day. A day with no entries leaves
                    // the slot null, and StringBuilder.Append writes nothing for a null string.
                    line.Append(userSchedule[de][i]);
                    line.Append("</td>");
                }
                line.Append("</tr>");
                foreach (var item in uncommonSchedule[de])
                {
                    line.Append(item);
                }
                count++;
            }

            line.Append("</table>");

            // The finished table is placed in LabelSchedule as raw markup.
            LabelSchedule.Text = line.ToString();
        }

        /// <summary>
        /// Renders only the signed-in user: a single day row plus span rows. It uses the same
        /// placement rules as the multi-user views, without paging.
        /// </summary>
        public void initSelfSchedule(DateTime dt)
        {
            ListScheduleBizProcess p = new ListScheduleBizProcess();
            // The user comes from the current principal, not from the query string.
            p.UserName = ClientInfoContext.Current.UserPrincipal.UserName;
            p.StartDate = dt;
            ListScheduleBizLogic l = new ListScheduleBizLogic();
            ListScheduleBizResult scheduleInfo = (ListScheduleBizResult)l.Execute(p);

            // Seven day cells and a list of span rows, filled the same way as the per-user state
            // in the other views.
            string[] schedule = new string[DisplayDays];
            List<string> otherSchedule = new List<string>();

            // Data Create
            foreach (var item in scheduleInfo.DataList)
            {
                ListScheduleBizResultElement e = (ListScheduleBizResultElement)item;

                string link = getLineFormat(e.Type,e.Status);
                string title = HttpUtility.HtmlEncode(e.Title);
                // A dated entry goes into the single column that matches its start date. Start
                // dates outside the seven days are dropped.
                if (e.Type == 0)
                {
                    // 通常の予定
                    if (e.StartTime.Date == dt.Date)
                    {
                        schedule[0] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    else if (e.StartTime.Date == dt.AddDays(1).Date)
                    {
                        schedule[1] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    else if (e.StartTime.Date == dt.AddDays(2).Date)
                    {
                        schedule[2] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    else if (e.StartTime.Date == dt.AddDays(3).Date)
                    {
                        schedule[3] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    else if (e.StartTime.Date == dt.AddDays(4).Date)
                    {
                        schedule[4] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    else if (e.StartTime.Date == dt.AddDays(5).Date)
                    {
                        schedule[5] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    else if (e.StartTime.Date == dt.AddDays(6).Date)
                    {
                        schedule[6] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                }
                else if (e.Type == 1)
                {
                    // A repeating entry can appear on any of the seven days for which Compare
                    // returns true.
                    CycleDatetime td = CycleDatetime.Parse(e.RepeatString);
                    if (td.Compare(dt.Date))
                    {
                        schedule[0] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    if (td.Compare(dt.AddDays(1).Date))
                    {
                        schedule[1] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    if (td.Compare(dt.AddDays(2).Date))
                    {
                        schedule[2] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    if (td.Compare(dt.AddDays(3).Date))
                    {
                        schedule[3] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    if (td.Compare(dt.AddDays(4).Date))
                    {
                        schedule[4] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    if (td.Compare(dt.AddDays(5).Date))
                    {
                        schedule[5] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                    if (td.Compare(dt.AddDays(6).Date))
                    {
                        schedule[6] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                    }
                }
                else if (e.Type == 2)
                {
                    // The start column is clamped at 0. A span starting after day 6 is skipped
                    // here without a log entry.
                    int start = (e.StartTime.Date - dt.Date).Days < 0 ? 0 : (e.StartTime.Date - dt.Date).Days;
                    if (start > 6)
                    {
                        //続く日数が7日間の場合 if文が落とすためここでは落とさない
                        continue;
                    }

                    // The end column is capped at 6, so the three cells of a span row always add
                    // up to seven columns.
                    int end = (e.EndTime.Date - dt.Date).Days <= 6 ? (e.EndTime.Date - dt.Date).Days : 6;

                    StringBuilder sb = new StringBuilder();
                    sb.Append("<tr>");
                    if (start > 0)
                    {
                        sb.Append("<td class=\"ContinuousEmpty\" colspan=\"");
                        sb.Append(start.ToString());
                        sb.Append("\">");
                        sb.Append("&nbsp;</td>");
                    }
                    sb.Append("<td class=\"Continuous\" colspan=\"");
                    sb.Append((end - start + 1).ToString());
                    sb.Append("\">");
                    sb.Append(string.Format(link, e.ID, e.StartTime.ToString("MM/dd"), e.EndTime.ToString("MM/dd"), title));
                    sb.Append("</td>");
                    if (6 - end > 0)
                    {
                        sb.Append("<td class=\"ContinuousEmpty\" colspan=\"");
                        sb.Append((6 - end).ToString());
                        sb.Append("\">");
                        sb.Append("&nbsp;</td>");
                    }

                    sb.Append("</tr>");
                    otherSchedule.Add(sb.ToString());

                }
            }

            // Style create process
            StringBuilder line = new StringBuilder();
            line.Append("<table id=\"ScheduleTable\">");
            // Passing an empty group id makes the header's date links omit GroupID, so moving
            // through dates stays in the self view.
            line.Append(this.CreateMidasi(string.Empty, dt));
            line.Append("<tr>");
            line.Append("<td class=\"Header\"");
            if (otherSchedule.Count > 0)
            {
                // The name cell spans the day row plus one row per span.
                line.Append("rowspan=\"" + (otherSchedule.Count + 1) + "\"");
            }
            line.Append(">");
            // The principal's friendly name is shown, or its user name when the friendly name is
            // empty.
            line.Append(HttpUtility.HtmlEncode(string.IsNullOrEmpty(ClientInfoContext.Current.UserPrincipal.FriendlyName) ? ClientInfoContext.Current.UserPrincipal.UserName : ClientInfoContext.Current.UserPrincipal.FriendlyName));
            line.Append("</td>");
            for (int i = 0; i < DisplayDays; i++)
            {
                line.Append("<td>");
               
                // Unlike the all-members view, this edit link carries no Mode parameter.
                line.Append("<a href=\"Edit.aspx?UserName=");
                line.Append(HttpUtility.HtmlEncode(HttpUtility.UrlEncode(ClientInfoContext.Current.UserPrincipal.UserName)));
                line.Append("&Year=");
                line.Append(dt.AddDays(i).Year.ToString());
                line.Append("&Month=");
                line.Append(dt.AddDays(i).Month.ToString());
                line.Append("&Day=");
                line.Append(dt.AddDays(i).Day.ToString());
                line.Append("\"><img src=\"../../App_Themes/Default/Images/System/CommentHS.png\" alt=\"");
                line.Append(MessageManager.GetValue("ScheduleD0001"));
                line.Append("\" height=\"16\" /></a><br/>");
                line.Append(schedule[i]);
                line.Append("</td>");
            }
            line.Append("</tr>");
            foreach (var item in otherSchedule)
            {
                line.Append(item);
            }
            line.Append("</table>");

            // The output goes to the same label that the other views use.
            LabelSchedule.Text = line.ToString();
        }

        /// <summary>
        /// Builds the per-entry format string. A type marker comes first: a repeat icon for type 1,
        /// two arrow icons for type 2, or a bullet for type 0 and any other value. A status marker
        /// follows, and then LinkFormat. The result is used as a format string afterwards, so any
        /// brace in the inserted message texts would be read as a placeholder.
        /// </summary>
        public string getLineFormat(int typeid,string dataStatus) 
        {
            StringBuilder line = new StringBuilder();
            if (typeid == 1)
            {
                line.Append("<img src=\"../../App_Themes/Default/Images/System/Repeat.png\" alt=\"");
                line.Append(MessageManager.GetValue("ScheduleD0002"));
                line.Append("\" height=\"12\" />");
            }
            else if (typeid == 2)
            {
                line.Append("<img src=\"../../App_Themes/Default/Images/System/DoubleLeftArrowHS.png\" alt=\"");
                line.Append(MessageManager.GetValue("ScheduleD0003"));
                line.Append("\" height=\"10\" /><img src=\"../../App_Themes/Default/Images/System/DoubleRightArrowHS.png\" alt=\"");
                line.Append(MessageManager.GetValue("ScheduleD0003"));
                line.Append("\" height=\"10\" />");
            }
            else
            {
                line.Append("●");
            }

            // マイリストから更新されている場合は注意マークを表示する。
            if (string.Equals(dataStatus, DataStatus.Modified.ToString()))
            {
                line.Append("<img src=\"../../App_Themes/Default/Images/System/HasUpdate.png\" alt=\"");
                line.Append(MessageManager.GetValue("ScheduleD0004"));
                line.Append("\" height=\"12\" />");

                line.Append(LinkFormat);
            }
            // マイリストで削除されている場合は注意マークを表示する。
            else if (string.Equals(dataStatus, DataStatus.Delete.ToString()))
            {
                line.Append("<img src=\"../../App_Themes/Default/Images/System/DeleteHS.png\" alt=\"");
                line.Append(MessageManager.GetValue("ScheduleD0005"));
                line.Append("\" height=\"12\" />");

                // A deleted entry keeps its link but is wrapped in a Del element, so it still
                // renders, struck through by the browser's default style.
                line.Append("<Del>");
                line.Append(LinkFormat);
                line.Append("</Del>");
            }
            else
            {
                line.Append(LinkFormat);
            }

            return line.ToString();
        }

        /// <summary>
        /// Builds one date header row: a blank corner cell, then seven cells. Each cell links back
        /// to this page with that day as the window's first day, so clicking a date moves the
        /// window to start there. groupId is kept in the link so the current view survives the
        /// navigation.
        /// </summary>
        public string CreateMidasi(string groupId,DateTime dt)
        {
            StringBuilder line = new StringBuilder();
            line.Append("<tr class=\"namemidasi\" height=\"10px\">");
            line.Append("<td class=\"namemidasi\" height=\"10\">&nbsp;</td>");
            for (int i = 0; i < DisplayDays; i++)
            {
                line.Append("<td class=\"midasi\" height=\"10\">");

                line.Append("<a href=\"Default.aspx?");
                // An empty groupId produces links without GroupID, which initScheduleTable treats
                // as the self view.
                if (!string.IsNullOrEmpty(groupId))
                {
                    line.Append("GroupID=");
                    line.Append(groupId);
                    line.Append("&");
                }
                line.Append("Year=");
                line.Append(dt.AddDays(i).Date.Year.ToString());
                line.Append("&Month=");
                line.Append(dt.AddDays(i).Date.Month.ToString());
                line.Append("&Day=");
                line.Append(dt.AddDays(i).Date.Day.ToString());
                line.Append("\">");
                // Shows month and day with the literal characters of this format, followed by the
                // weekday name for the message culture.
                line.Append(dt.AddDays(i).Date.ToString("MM月dd日"));
                line.Append("(");
                line.Append(DatetimeUtil.ToCultureWeekDay(dt.AddDays(i), MessageManager.CultureTarget));
                line.Append(")");
                line.Append("</a></td>");
            }
            line.Append("</tr>");
            return line.ToString();
        }

        /// <summary>
        /// Renders one group. A group row comes first, with its own span rows, and is followed by
        /// each member on the current page with their personal entries. Entries are split by
        /// GroupID: a non-zero value goes to the group row, and zero goes to the author's row.
        /// </summary>
        public void initSpecifiedGroupSchedule(DateTime dt)
        {
            Dictionary<string, string[]> userSchedule = new Dictionary<string, string[]>();
            Dictionary<string, string> userFriendlyName = new Dictionary<string, string>();
            Dictionary<string, List<string>> uncommonSchedule = new Dictionary<string, List<string>>();
            List<string> commonSchedule = new List<string>();

            //统计出人员一览
            ListGroupUsersBizProcess process = new ListGroupUsersBizProcess();
            // The user query is limited to the requested group.
            process.GroupList = new List<string> { QueryString_GroupId };
            process.OnePageMaxItemsCount = CaSettings.AdminTableMaxDataCount;
            process.PageIndex = QueryString_PageIndex;
            ListGroupUsersBizLogic userLogic = new ListGroupUsersBizLogic();
            ListGroupUsersBizResult userResult = (ListGroupUsersBizResult)userLogic.Execute(process); 
            //Pagerの设置
            PageDivider1.ItemCount = userResult.TotalUserCount;
            PageDivider1.DispalyPageCount = CaSettings.AdminTablePageDividerDisplayCount;
            PageDivider1.OnePageMaxItemCount = CaSettings.AdminTableMaxDataCount;
            PageDivider1.Visible = true;

            foreach (var item in userResult.DataList)
            {
                ListGroupUsersBizResultElement element = (ListGroupUsersBizResultElement)item;
                if (!userSchedule.ContainsKey(element.UserName))
                {
                    userSchedule.Add(element.UserName, new string[DisplayDays]);
                    userFriendlyName.Add(element.UserName, element.FriendlyName);
                    uncommonSchedule.Add(element.UserName, new List<string>());
                }
            }

            //Schedule取得
            ListScheduleBizProcess p = new ListScheduleBizProcess();
            // The group id is parsed for the schedule query. It already passed integer validation
            // in initQueryString.
            p.GroupID = Convert.ToInt32(QueryString_GroupId);
            p.StartDate = dt;
            ListScheduleBizLogic l = new ListScheduleBizLogic();
            ListScheduleBizResult scheduleInfo = (ListScheduleBizResult)l.Execute(p);

            // Data Create
            string[] groupSchedule = new string[DisplayDays];

            foreach (var item in scheduleInfo.DataList)
            {
                ListScheduleBizResultElement e = (ListScheduleBizResultElement)item;

                // External too common schedule
                string link = getLineFormat(e.Type, e.Status);
                string title = HttpUtility.HtmlEncode(e.Title);
                // A non-zero GroupID marks a group entry, which is placed on the group row
                // whatever its author. A GroupID of zero marks a personal entry.
                if (e.GroupID != 0)
                {
                    if (e.Type == 0)
                    {
                        // Group and Datetime assign array
                        if (e.StartTime.Date == dt.Date)
                        {
                            groupSchedule[0] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(1).Date)
                        {
                            groupSchedule[1] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(2).Date)
                        {
                            groupSchedule[2] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(3).Date)
                        {
                            groupSchedule[3] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(4).Date)
                        {
                            groupSchedule[4] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(5).Date)
                        {
                            groupSchedule[5] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(6).Date)
                        {
                            groupSchedule[6] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                    }
                    else if (e.Type == 1)
                    {
                        CycleDatetime td = CycleDatetime.Parse(e.RepeatString);
                        if (td.Compare(dt.Date))
                        {
                            groupSchedule[0] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(1).Date))
                        {
                            groupSchedule[1] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(2).Date))
                        {
                            groupSchedule[2] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(3).Date))
                        {
                            groupSchedule[3] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(4).Date))
                        {
                            groupSchedule[4] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(5).Date))
                        {
                            groupSchedule[5] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(6).Date))
                        {
                            groupSchedule[6] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                    }
                    else if (e.Type == 2)
                    {
                        // The same span math as the other views. Spans starting after the window
                        // are logged and skipped.
                        int start = (e.StartTime.Date - dt.Date).Days < 0 ? 0 : (e.StartTime.Date - dt.Date).Days;
                        if (start > 6)
                        {
                            //続く日数が7日間の場合 if文が落とすためここでは落とさない
                            Logger.Info("潜在的なバグ[Default.aspx.SpceifedGroup.cs 001] DBアクセスクエリに不具合が出る可能性がある");
                            continue;
                        }
                        int end = (e.EndTime.Date - dt.Date).Days <= 6 ? (e.EndTime.Date - dt.Date).Days : 6;

                        StringBuilder sb = new StringBuilder();
                        sb.Append("<tr>");
                        if (start > 0)
                        {
                            sb.Append("<td class=\"ContinuousEmpty\" colspan=\"");
                            sb.Append(start.ToString());
                            sb.Append("\">");
                            sb.Append("&nbsp;</td>");
                        }
                        sb.Append("<td class=\"Continuous\" colspan=\"");
                        sb.Append((end - start + 1).ToString());
                        sb.Append("\">");
                        sb.Append(string.Format(link, e.ID, e.StartTime.ToString("MM/dd"), e.EndTime.ToString("MM/dd"), title));
                        sb.Append("</td>");
                        if (6 - end > 0)
                        {
                            sb.Append("<td class=\"ContinuousEmpty\" colspan=\"");
                            sb.Append((6 - end).ToString());
                            sb.Append("\">");
                            sb.Append("&nbsp;</td>");
                        }
                        sb.Append("</tr>");
                        // Group span rows are written under the group row, and their count sets
                        // that row's rowspan.
                        commonSchedule.Add(sb.ToString());
                    }
                }
                // Personal too common schedule
                else
                {
                    // Personal entries whose author is not a member on the current page are
                    // skipped, matching the paging of the member rows.
                    if (!userSchedule.ContainsKey(e.AuthorID))
                    {
                        continue;
                    }
                    if (e.Type == 0)
                    {
                        // Author and Datetime assign array
                        if (e.StartTime.Date == dt.Date)
                        {
                            userSchedule[e.AuthorID][0] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(1).Date)
                        {
                            userSchedule[e.AuthorID][1] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(2).Date)
                        {
                            userSchedule[e.AuthorID][2] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(3).Date)
                        {
                            userSchedule[e.AuthorID][3] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(4).Date)
                        {
                            userSchedule[e.AuthorID][4] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(5).Date)
                        {
                            userSchedule[e.AuthorID][5] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        else if (e.StartTime.Date == dt.AddDays(6).Date)
                        {
                            userSchedule[e.AuthorID][6] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                    }
                    else if (e.Type == 1)
                    {
                        CycleDatetime td = CycleDatetime.Parse(e.RepeatString);
                        if (td.Compare(dt.Date))
                        {
                            userSchedule[e.AuthorID][0] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(1).Date))
                        {
                            userSchedule[e.AuthorID][1] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(2).Date))
                        {
                            userSchedule[e.AuthorID][2] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(3).Date))
                        {
                            userSchedule[e.AuthorID][3] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(4).Date))
                        {
                            userSchedule[e.AuthorID][4] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(5).Date))
                        {
                            userSchedule[e.AuthorID][5] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                        if (td.Compare(dt.AddDays(6).Date))
                        {
                            userSchedule[e.AuthorID][6] += string.Format(link, e.ID, e.StartTime.ToString("HH:mm"), e.EndTime.ToString("HH:mm"), title);
                        }
                    }
                    else if (e.Type == 2)
                    {
                        int start = (e.StartTime.Date - dt.Date).Days < 0 ? 0 : (e.StartTime.Date - dt.Date).Days;
                        if (start > 6)
                        {
                            //続く日数が7日間の場合 if文が落とすためここでは落とさない
                            Logger.Info("潜在的なバグ[Default.aspx.SpceifedGroup.cs 003] DBアクセスクエリに不具合が出る可能性がある");
                            continue;
                        }
                        int end = (e.EndTime.Date - dt.Date).Days <= 6 ? (e.EndTime.Date - dt.Date).Days : 6;

                        StringBuilder sb = new StringBuilder();
                        sb.Append("<tr>");
                        if (start > 0)
                        {
                            sb.Append("<td class=\"ContinuousEmpty\" colspan=\"");
                            sb.Append(start.ToString());
                            sb.Append("\">");
                            sb.Append("&nbsp;</td>");
                        }
                        sb.Append("<td class=\"Continuous\" colspan=\"");
                        sb.Append((end - start + 1).ToString());
                        sb.Append("\">");
                        sb.Append(string.Format(link, e.ID, e.StartTime.ToString("MM/dd"), e.EndTime.ToString("MM/dd"), title));
                        sb.Append("</td>");
                        if (6 - end > 0)
                        {
                            sb.Append("<td class=\"ContinuousEmpty\" colspan=\"");
                            sb.Append((6 - end).ToString());
                            sb.Append("\">");
                            sb.Append("&nbsp;</td>");
                        }
                        sb.Append("</tr>");
                        uncommonSchedule[e.AuthorID].Add(sb.ToString());
                    }
                }
            }

            // Style create process
            StringBuilder line = new StringBuilder();
            line.Append("<table id=\"ScheduleTable\">");
            // The header carries the group id, so date navigation stays on this group.
            line.Append(this.CreateMidasi(QueryString_GroupId, dt));

                line.Append("<tr>");
                line.Append("<td class=\"Header\"");
                // The group's name cell spans its day row plus every group span row.
                if (commonSchedule.Count > 0)
                {
                    line.Append("rowspan=\"" + (commonSchedule.Count + 1) + "\"");
                }
                line.Append(">");
                // The group name is taken from the schedule query result and encoded before
                // output.
                line.Append(HttpUtility.HtmlEncode(scheduleInfo.GroupName));
                line.Append("</td>");
                for (int i = 0; i < DisplayDays; i++)
                {
                    line.Append("<td>");
                    
                    // The group row's day cells link to Edit.aspx with GroupID instead of a user
                    // name.
                    line.Append("<a href=\"Edit.aspx?GroupID=");
                    line.Append(QueryString_GroupId);
                    line.Append("&Year=");
                    line.Append(dt.AddDays(i).Year.ToString());
                    line.Append("&Month=");
                    line.Append(dt.AddDays(i).Month.ToString());
                    line.Append("&Day=");
                    line.Append(dt.AddDays(i).Day.ToString());
                    line.Append("\"><img src=\"../../App_Themes/Default/Images/System/CommentHS.png\" alt=\"");
                    line.Append(MessageManager.GetValue("ScheduleD0001"));
                    line.Append("\" height=\"16\" /></a><br/>");
                    line.Append(groupSchedule[i]);
                    line.Append("</td>");
                }
                line.Append("</tr>");

                foreach (var item in commonSchedule)
                {
                    line.Append(item);
                }

            // The repeat header counter counts only member rows, not the group row. Extra headers
            // therefore appear before the 4th, 8th and later members.
            int count = 1;
            foreach (var de in userSchedule.Keys)
            {
                if (count % 4 == 0)
                {
                    line.Append(this.CreateMidasi(this.QueryString_GroupId, dt));
                }

                line.Append("<tr>");
                line.Append("<td class=\"Header\"");
                // Each member's name cell spans its day row plus that member's span rows.
                if (uncommonSchedule[de].Count > 0)
                {
                    line.Append("rowspan=\"" + (uncommonSchedule[de].Count + 1) + "\"");
                }
                line.Append(">");
                line.Append(HttpUtility.HtmlEncode(string.IsNullOrEmpty(userFriendlyName[de]) ? de : userFriendlyName[de]));
                line.Append("</td>");
                for (int i = 0; i < DisplayDays; i++)
                {
                    line.Append("<td>");
                    line.Append("<a href=\"Edit.aspx?UserName=");
                    // The user name is URL-encoded for the query and then HTML-encoded for the
                    // attribute. This edit link has no Mode parameter.
                    line.Append(HttpUtility.HtmlEncode(HttpUtility.UrlEncode(de)));
                    line.Append("&Year=");
                    line.Append(dt.AddDays(i).Year.ToString());
                    line.Append("&Month=");
                    line.Append(dt.AddDays(i).Month.ToString());
                    line.Append("&Day=");
                    line.Append(dt.AddDays(i).Day.ToString());
                    line.Append("\"><img src=\"../../App_Themes/Default/Images/System/CommentHS.png\" alt=\"");
                    line.Append(MessageManager.GetValue("ScheduleD0001"));
                    line.Append("\" height=\"16\" /></a><br/>");
                    line.Append(userSchedule[de][i]);
                    line.Append("</td>");
                }
                line.Append("</tr>");

                foreach (var item in uncommonSchedule[de])
                {
                    line.Append(item);
                }

                count++;
            }
            line.Append("</table>");

            // The group view replaces LabelSchedule with the full table.
            LabelSchedule.Text = line.ToString();
        }
    }
}
