/*
 * Runs the intranet schedule pages' event handlers with a driver, as the signed-in user named in
 * each call. Run sets up the request and the page's controls, loads the page and then fires one
 * handler. Add fills in Edit's form and presses its register button. Grid renders Default's week
 * table, and Days finds which weekday columns hold a title. LastPage keeps the last page run, so
 * tests can read its labels and buttons afterwards. The fixture adds the users sam and tina to
 * group 1 for each test and removes them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using PriteRex.Logic.GroupInfo;
using PriteRex.Logic.Schedule;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using Tests.Dal;
using Tests.Members;
using Tests.Web;
using WebApplication.Internal.Schedule;
using Xunit;

namespace Tests.Schedule
{
    /// <summary>
    /// The intranet schedule's jobs through its pages' handlers: entries added with Edit's button, the
    /// week grid built by Default, joining and the author's changes on ScheduleDetail.
    /// </summary>
    [Collection("Database")]
    public class ScheduleTests : IDisposable
    {
        /// <summary>
        /// Kept between calls so the page's output can be read after the handler runs.
        /// </summary>
        private TestRequest request_;

        /// <summary>Two intranet members (group 1) while a test runs; the other tests count the users.</summary>
        public ScheduleTests()
        {
            // Deletes any sam or tina left from an earlier run before inserting, so the insert
            // cannot add duplicates.
            Dispose();
            // Both users are put in group 1 with status Normal. The group-week tests expect this
            // group's name in the header rows.
            new Sql("insert into userinfo (username, password, friendlyname, usergroup, status) values ('sam', '', 'Sam', 1, 'Normal'), ('tina', '', 'Tina', 1, 'Normal')").UDIExecuteLogic(null);
        }

        public void Dispose()
        {
            new Sql("delete from userinfo where username in ('sam', 'tina')").UDIExecuteLogic(null);
        }

        /// <summary>Runs a page's handler as user, with the query and the posted fields; the page's output.</summary>
        private string Run<T>(string user, string handler, string query, string form = null, bool postBack = false) where T : Page, new()
        {
            // The form string becomes the posted body, which the page's lists and calendar inputs
            // read by name.
            request_ = new TestRequest("/Internal/Schedule/" + typeof(T).Name + ".aspx", form, null, query);
            // The page reads the current user from the shared client context. Setting the friendly
            // name to the user name makes the user's own week show the header "sam".
            ClientInfoContext.Current.UserPrincipal.UserName = user;
            ClientInfoContext.Current.UserPrincipal.FriendlyName = user;
            PageDriver page = PageDriver.Of<T>(request_);
            // a postback of the page the user has open (Mono's field)
            typeof(Page).GetField("isPostBack", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Page(page), postBack);
            // Walks from T up to Page and gives every control field its field name as ID and the
            // page as owner, much as the markup would. Controls then answer to their field names
            // when the handlers look them up.
            for (Type type = typeof(T); type != typeof(Page); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (typeof(Control).IsAssignableFrom(field.FieldType))
                    {
                        page.Get<Control>(field.Name).ID = field.Name;
                        page.Get<Control>(field.Name).Page = Page(page);
                    }
            // Page_Load always runs first, so the fields it fills are in place before any button
            // handler.
            if (handler != "Page_Load") page.Click("Page_Load");
            // what the text boxes would load from the posted form
            foreach (string pair in (form ?? "").Split('&'))
                if (pair.StartsWith("TextBox"))
                    page.Text(pair.Split('=')[0], HttpUtility.UrlDecode(pair.Split('=')[1]));
            page.Click(handler);
            // Saved before flushing so that tests can inspect the page's controls after the output
            // is read.
            LastPage = page;
            request_.Context.Response.Flush();
            return Encoding.UTF8.GetString(request_.Body.ToArray());
        }

        /// <summary>
        /// The driver of the most recent Run, overwritten on each call.
        /// </summary>
        private PageDriver LastPage;

        private static Page Page(PageDriver page)
        {
            return (Page)typeof(PageDriver).GetField("page_", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        /// <summary>Adds an entry with Edit's button: mode 0 once, 1 repeating, 2 over several days.</summary>
        private string Add(string user, string query, string title, string start, string end, string from, string to, string cycle = null, params string[] members)
        {
            // Times come as "HH:MM" and are split into the hour and minute selects. The
            // participant list defaults to the author alone when no members are given.
            string form = "TextBoxTitle=" + HttpUtility.UrlEncode(title) + "&TextBoxDescription=d"
                + "&PopupCalendarInputPopupCalendarStartDate=" + start + "&PopupCalendarInputPopupCalendarEndDate=" + end
                + "&HourSelectTimeSelectStartTime=" + from.Split(':')[0] + "&MinuteSelectTimeSelectStartTime=" + from.Split(':')[1]
                + "&HourSelectTimeSelectEndTime=" + to.Split(':')[0] + "&MinuteSelectTimeSelectEndTime=" + to.Split(':')[1]
                + "&ListboxJoinMember=" + string.Join(",", members.Length == 0 ? new[] { user } : members);
            if (cycle != null)
            {
                string[] c = cycle.Split('/');
                // The four parts of the cycle go to the month, day, week and weekday selects of
                // the repeat setting, in that order.
                form += "&MonthSelectTimeCycle1=" + c[0] + "&DaySelectTimeCycle1=" + c[1] + "&WeekSelectTimeCycle1=" + c[2] + "&WeekDaySelectTimeCycle1=" + c[3];
            }
            return Run<Edit>(user, "ButtonRegist_Click", query, form);
        }

        /// <summary>The grid's text for the week from 2030-06-03 (a Monday): LabelSchedule.</summary>
        private string Grid(string user, string query)
        {
            // The query text is appended, so it must start with "&" when it is not empty.
            Run<Default>(user, "Page_Load", "Year=2030&Month=6&Day=3" + query);
            return LastPage.Get<SYLAREL.Web.Controls.Label>("LabelSchedule").Text;
        }

        /// <summary>The columns (0 to 6) of the day row under the header cell text, where title stands.</summary>
        private static int[] Days(string grid, string header, string title)
        {
            // Takes the cells of the one row whose header cell reads exactly the header text.
            string row = Regex.Match(grid, "<tr><td class=\"Header\"[^>]*>" + header + "</td>(.*?)</tr>").Groups[1].Value;
            string[] cells = Regex.Split(row, "</td>");
            // Splitting on "</td>" leaves one piece per weekday cell, so cell index 0 is Monday
            // and 6 is Sunday.
            return Enumerable.Range(0, 7).Where(i => cells[i].Contains(title)).ToArray();
        }

        /// <summary>
        /// Finds the id of sam's entry with this title in the listing from the grid's week. Returns
        /// 0 when there is none, which the refusal test uses to show nothing was stored.
        /// </summary>
        private static int Id(string title)
        {
            foreach (ListScheduleBizResultElement e in ((ListScheduleBizResult)new ListScheduleBizLogic().Execute(
                new ListScheduleBizProcess { UserName = "sam", StartDate = new DateTime(2030, 6, 3) })).DataList)
                if (e.Title == title) return e.ID;
            return 0;
        }

        [Fact]
        public void EntriesOfEachKindAreDrawnOnTheirDaysOfTheWeek()
        {
            // The grid's week starts on a Monday, so this one-off Wednesday entry lands in column
            // 2.
            Assert.Contains("Done.", Add("sam", "UserName=sam", "Dentist", "2030/06/05", "", "09:00", "10:00"));
            // Repeats across the whole week's month range; the test expects it on Tuesday, column
            // 1, in this week and the next.
            Add("sam", "Mode=1&UserName=sam", "Tuesday call", "2030/05/01", "2030/07/31", "13:00", "14:00", "-2/0/0/2");
            // Runs from this week's Friday into the next week, so it appears as a spanning row in
            // both.
            Add("sam", "Mode=2&UserName=sam", "Trip", "2030/06/07", "2030/06/12", "00:00", "00:00");
            // Started before this week and ends on its Tuesday, so its bar opens the row and spans
            // two columns.
            Add("sam", "Mode=2&UserName=sam", "Course", "2030/05/30", "2030/06/04", "00:00", "00:00");
            // Falls before the shown week and must be absent.
            Add("sam", "UserName=sam", "Last week", "2030/05/31", "", "09:00", "10:00");
            // This cycle is expected to repeat daily, filling all seven columns.
            Add("sam", "Mode=1&UserName=sam", "Daily standup", "2030/05/01", "2030/07/31", "08:00", "08:15", "0/0/-1/0");
            // Added for group 1, so in the group week it sits on the group's row, headed
            // "Administrators", not on a member's.
            Add("sam", "Mode=1&GroupID=1", "Daily group check", "2030/05/01", "2030/07/31", "17:00", "17:15", "0/0/-1/0");
            int[] everyDay = { 0, 1, 2, 3, 4, 5, 6 };

            string grid = Grid("sam", "");
            Assert.Equal(new[] { 2 }, Days(grid, "sam", "Dentist"));
            Assert.Equal(new[] { 1 }, Days(grid, "sam", "Tuesday call"));
            Assert.Equal(everyDay, Days(grid, "sam", "Daily standup"));
            // In the all-members and group weeks sam's row is headed by his friendly name "Sam".
            Assert.Equal(everyDay, Days(Grid("sam", "&GroupID=-1"), "Sam", "Daily standup"));
            string groupGrid = Grid("sam", "&GroupID=1");
            Assert.Equal(everyDay, Days(groupGrid, "Sam", "Daily standup"));
            Assert.Equal(everyDay, Days(groupGrid, "Administrators", "Daily group check"));
            // Trip trace: Monday to Thursday is one empty cell spanning 4 columns, then Friday to
            // Sunday is the continuous bar spanning 3.
            Assert.Matches("<td class=\"ContinuousEmpty\" colspan=\"4\">[^<]*</td><td class=\"Continuous\" colspan=\"3\">", grid);
            // Course's bar begins a row and covers Monday and Tuesday, as colspan 2.
            Assert.Contains("<tr><td class=\"Continuous\" colspan=\"2\"><img", grid);
            // A multi-day entry is labelled with its start and end as MM/dd, then its title.
            Assert.Matches("06/07～06/12\\W+Trip", grid);
            Assert.DoesNotContain("Last week", grid);
            // the next week: the repeat moves on, the trip is clipped at its start
            Run<Default>("sam", "Page_Load", "Year=2030&Month=6&Day=10");
            grid = LastPage.Get<SYLAREL.Web.Controls.Label>("LabelSchedule").Text;
            // The next week keeps the weekly and daily repeats in the same columns.
            Assert.Equal(new[] { 1 }, Days(grid, "sam", "Tuesday call"));
            Assert.Equal(everyDay, Days(grid, "sam", "Daily standup"));
            // Trip's remaining days, Monday to Wednesday, now begin a row as colspan 3.
            Assert.Contains("<tr><td class=\"Continuous\" colspan=\"3\">", grid);
            Assert.DoesNotContain("Dentist", grid);
        }

        [Fact]
        public void ThePostBackOfTheGroupListKeepsTheStartDateChosenOverTheDateOfTheLink()
        {
            // A first load puts the link's date into the start calendar through a registered
            // startup script.
            Run<Edit>("sam", "Page_Load", "Year=2030&Month=6&Day=3&UserName=sam");
            Assert.True(Page(LastPage).ClientScript.IsStartupScriptRegistered(typeof(SYLAREL.Web.Controls.PopupCalendar), "PopupCalendarPopupCalendarStartDate"));
            // a postback, such as the group list's, sends no script that puts the link's date back in the box
            Run<Edit>("sam", "Page_Load", "Year=2030&Month=6&Day=3&UserName=sam", "PopupCalendarInputPopupCalendarStartDate=2030/06/05&ListboxJoinMember=sam", postBack: true);
            // On a postback the script is not registered, so the start date already chosen stays
            // in the box.
            Assert.False(Page(LastPage).ClientScript.IsStartupScriptRegistered(typeof(SYLAREL.Web.Controls.PopupCalendar), "PopupCalendarPopupCalendarStartDate"));
        }

        [Fact]
        public void AnEndBeforeTheStartOrNoParticipantIsRefusedAndNothingIsStored()
        {
            // A one-day entry ending at 10:00 after a start at 11:00 is refused.
            Assert.Contains("The end is before the start.", Add("sam", "UserName=sam", "Backwards", "2030/06/04", "", "11:00", "10:00"));
            // A multi-day entry whose end date comes before its start date is refused the same
            // way.
            Assert.Contains("The end is before the start.", Add("sam", "Mode=2&UserName=sam", "Backwards", "2030/06/06", "2030/06/04", "00:00", "00:00"));
            // The form has a title but no ListboxJoinMember, which brings the participant message.
            Assert.Contains("Choose at least one participant.", Run<Edit>("sam", "ButtonRegist_Click", "UserName=sam", "TextBoxTitle=Nobody"));
            // Neither refused entry was stored under sam.
            Assert.Equal(0, Id("Backwards"));
        }

        [Fact]
        public void TheGroupWeekHasAGroupRowAndTheAllMembersWeekAPagedRowPerMember()
        {
            // Tina adds a group entry with both members, and then an entry opened from sam's week,
            // also with both.
            Add("tina", "GroupID=1", "Team meeting", "2030/06/06", "", "15:00", "16:00", null, "tina", "sam");
            Add("tina", "UserName=sam", "For Sam", "2030/06/04", "", "08:00", "09:00", null, "sam", "tina");
            // Opening Edit with both a group and a user in the query throws.
            Assert.Throws<SylarelException>(() => Run<Edit>("tina", "Page_Load", "GroupID=1&UserName=sam"));

            string grid = Grid("tina", "&GroupID=1");
            // The group entry shows only on the group row, on Thursday, column 3, and not on Sam's
            // row.
            Assert.Equal(new[] { 3 }, Days(grid, "Administrators", "Team meeting"));
            // The entry made from sam's week still shows on Tina's own row, since she takes part
            // in it.
            Assert.Equal(new[] { 1 }, Days(grid, "Tina", "For Sam"));
            Assert.Empty(Days(grid, "Sam", "Team meeting"));

            // GroupID=-1 lists one row per member; only the three known headers are kept, to check
            // their order.
            grid = Grid("tina", "&GroupID=-1");
            Assert.Equal(new[] { "Administrator", "Sam", "Tina" }, Regex.Matches(grid, "<td class=\"Header\"[^>]*>([^<]*)</td>").Cast<Match>()
                .Select(m => m.Groups[1].Value).Where(n => n == "Administrator" || n == "Sam" || n == "Tina"));
            Assert.Equal(new[] { 3 }, Days(grid, "Tina", "Team meeting"));
            // sam sees what he takes part in on his own week
            Assert.Equal(new[] { 1 }, Days(Grid("sam", ""), "sam", "For Sam"));

            // the members of groups 1 and 9 that are not deleted, by name, a page at a time
            List<string> groups = new List<string> { "1", "9" };
            // Without paging arguments the whole membership comes back.
            ListGroupUsersBizResult all = (ListGroupUsersBizResult)new ListGroupUsersBizLogic().Execute(new ListGroupUsersBizProcess { GroupList = groups });
            ListGroupUsersBizResult page2 = (ListGroupUsersBizResult)new ListGroupUsersBizLogic().Execute(
                new ListGroupUsersBizProcess { GroupList = groups, PageIndex = 2, OnePageMaxItemsCount = 2 });
            List<string> names = all.DataList.Select(u => u.UserName).ToList();
            // Names come sorted in ordinal order.
            Assert.Equal(names.OrderBy(n => n, StringComparer.Ordinal), names);
            // The result includes admin, carol, sam and tina; other members may appear too.
            Assert.Subset(new HashSet<string>(names), new HashSet<string> { "admin", "carol", "sam", "tina" });
            Assert.DoesNotContain("alice", names);
            Assert.DoesNotContain("dave", names);
            // With two per page, page 2 holds the third and fourth names, so PageIndex counts from
            // 1.
            Assert.Equal(names.Skip(2).Take(2), page2.DataList.Select(u => u.UserName));
            // TotalUserCount counts every member, not just the page's.
            Assert.Equal(names.Count, page2.TotalUserCount);
        }

        [Fact]
        public void AnotherMemberJoinsAndLeavesAndOnlyTheAuthorChangesCancelsAndRevives()
        {
            Add("sam", "UserName=sam", "Review", "2030/06/04", "", "10:00", "11:00");
            string id = "ID=" + Id("Review");
            // Tina joins sam's entry from its detail page.
            Assert.Contains("Done.", Run<ScheduleDetail>("tina", "ButtonJoin_Click", id));
            Run<ScheduleDetail>("tina", "Page_Load", id);
            Assert.Equal("Sam<br />Tina<br />", LastPage.Get<SYLAREL.Web.Controls.Label>("LabelJoinMember").Text);
            // Once tina has joined, the join button is hidden. The update button is hidden too,
            // since she is not the author.
            Assert.False(LastPage.Get<SYLAREL.Web.Controls.Button>("ButtonJoin").Visible);
            Assert.False(LastPage.Get<SYLAREL.Web.Controls.Button>("ButtonUpdate").Visible);
            // Leaving removes her from the participant label.
            Run<ScheduleDetail>("tina", "ButtonQuite_Click", id);
            Run<ScheduleDetail>("tina", "Page_Load", id);
            Assert.Equal("Sam<br />", LastPage.Get<SYLAREL.Web.Controls.Label>("LabelJoinMember").Text);

            // the author changes it; another user may not
            string form = "TextBoxTitle=Review+moved&PopupCalendarInputPopupCalendarStartDate=2030/06/08&HourSelectTimeSelectStartTime=14&MinuteSelectTimeSelectStartTime=00"
                + "&HourSelectTimeSelectEndTime=15&MinuteSelectTimeSelectEndTime=30";
            // The same edit form, sent by tina for sam's entry, is refused with the author-only
            // message.
            Assert.Contains("Only the author", Run<Edit>("tina", "ButtonRegist_Click", "S" + id + "&Mode=0", form));
            // Sam's load of Edit fills the title from the stored entry, before the change.
            Run<Edit>("sam", "Page_Load", "S" + id + "&Mode=0");
            Assert.Equal("Review", LastPage.Get<SYLAREL.Web.Controls.TextBox>("TextBoxTitle").Text);
            Assert.Contains("Done.", Run<Edit>("sam", "ButtonRegist_Click", "S" + id + "&Mode=0", form));
            Run<ScheduleDetail>("sam", "Page_Load", id);
            Assert.Equal("Review moved", LastPage.Get<SYLAREL.Web.Controls.Label>("LabelTitle").Text);
            // After the change the status label shows the updated-status text.
            Assert.Equal("変更されました", LastPage.Get<SYLAREL.Web.Controls.Label>("LabelStatus").Text);
            // The updated icon appears in the grid before the changed entry's title.
            Assert.Contains("HasUpdate.png", Grid("sam", "").Split(new[] { "Review moved" }, StringSplitOptions.None)[0]);

            // Cancelling shows the revive button, hides join, and strikes the entry through in the
            // grid with Del.
            Run<ScheduleDetail>("sam", "ButtonCancel_Click", id);
            Run<ScheduleDetail>("sam", "Page_Load", id);
            Assert.True(LastPage.Get<SYLAREL.Web.Controls.Button>("ButtonRevival").Visible);
            Assert.False(LastPage.Get<SYLAREL.Web.Controls.Button>("ButtonJoin").Visible);
            Assert.Matches("<Del><a [^>]*>14:00～15:30\\W+Review moved</a></br></Del>", Grid("sam", ""));

            // Reviving brings back the cancel button and removes the strike-through.
            Run<ScheduleDetail>("sam", "ButtonRevival_Click", id);
            Run<ScheduleDetail>("sam", "Page_Load", id);
            Assert.True(LastPage.Get<SYLAREL.Web.Controls.Button>("ButtonCancel").Visible);
            Assert.DoesNotContain("<Del>", Grid("sam", ""));
        }

        [Fact]
        public void TheDetailShowsTheTitleAndTheNamesAsTyped()
        {
            // Friendly names containing markup, to check that the detail labels encode them.
            new PriteRex.Logic.UserInfo.UpdateUserInfoBizLogic().Execute(new PriteRex.Logic.UserInfo.UpdateUserInfoBizProcess { UserName = "sam", FriendlyName = "<b>Sam</b> & co", UserGroup = 1 });
            new PriteRex.Logic.UserInfo.UpdateUserInfoBizLogic().Execute(new PriteRex.Logic.UserInfo.UpdateUserInfoBizProcess { UserName = "tina", FriendlyName = "Tina <i>T</i>", UserGroup = 1 });
            // The title is stored encoded, so Id looks it up by its encoded form below.
            Add("sam", "UserName=sam", "1 < 2 & go", "2030/06/04", "", "10:00", "11:00", null, "sam", "tina");
            Run<ScheduleDetail>("tina", "Page_Load", "ID=" + Id("1 &lt; 2 &amp; go"));

            // Title, author and participants are shown with their markup encoded, never rendered.
            Assert.Equal("1 &lt; 2 &amp; go", LastPage.Get<SYLAREL.Web.Controls.Label>("LabelTitle").Text);
            Assert.Equal("&lt;b&gt;Sam&lt;/b&gt; &amp; co", LastPage.Get<SYLAREL.Web.Controls.Label>("LabelAuthor").Text);
            Assert.Equal("&lt;b&gt;Sam&lt;/b&gt; &amp; co<br />Tina &lt;i&gt;T&lt;/i&gt;<br />", LastPage.Get<SYLAREL.Web.Controls.Label>("LabelJoinMember").Text);
        }

        [Fact]
        public void ARepeatIsDescribedWithItsWeek()
        {
            new TestRequest("/Internal/Schedule/ScheduleDetail.aspx").WithSession();
            // Cycle texts read as a week number with the weekday, or "Every week" with the
            // weekday. The request with a session is made first, so the formatter has a current
            // context to run in.
            Assert.Equal("Week 2 Tuesday", SYLAREL.Web.CycleDate.ToFriendlyString(CycleDatetime.Parse("-1/-1/2/2")));
            Assert.Equal("Every week Tuesday", SYLAREL.Web.CycleDate.ToFriendlyString(CycleDatetime.Parse("-1/-1/0/2")));
        }

        /// <summary>
        /// Adds nothing to the intranet base page, so a request exercises only its access check.
        /// </summary>
        private class IntranetOnlyPage : PriteRex.Pages.InternalPage
        {
        }

        [Theory]
        [InlineData(false, "1", false)]
        [InlineData(true, "2", false)]
        [InlineData(true, "1", true)]
        public void TheIntranetLetsInOnlySignedInUsersOfItsGroups(bool signedIn, string group, bool allowed)
        {
            // Each case sets the current user's sign-in state and group before the page runs.
            TestRequest request = new TestRequest("/Internal/InternalPage.aspx").WithSession();
            ClientInfoContext.Current.UserPrincipal.IsLogined = signedIn;
            ClientInfoContext.Current.UserPrincipal.UserGroup = group;
            IntranetOnlyPage page = new IntranetOnlyPage();
            request.Context.Handler = page;
            // A refusal shows up as an exception from the request: signed-out users and group 2
            // are refused, a signed-in group 1 user is let in.
            Exception refused = Record.Exception(() => ((IHttpHandler)page).ProcessRequest(request.Context));
            Assert.Equal(allowed, refused == null);
        }
    }
}
