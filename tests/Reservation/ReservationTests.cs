/*
 * Tests the reservation logic through the same business-logic classes the admin and booking pages
 * call. Each test creates its own items with AddItem and books them with Book. It then reads the
 * results back through the list, detail, display, check and search logic, so every assertion rests
 * on what the database returned. One test drives the booking page with its view state set by hand.
 * Another renders the content converter's Reservation tokens inside a host page. The
 * range-intersection test needs no database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.UI;
using PriteRex;
using PriteRex.Logic.ReservationData;
using PriteRex.Logic.ReservationItem;
using PriteRex.Plugin;
using SYLAREL.Core;
using Tests.Members;
using Tests.Web;
using Xunit;

namespace Tests.Reservation
{
    /// <summary>Bookable items and bookings through the logic the admin and booking pages call, and the Reservation plugin.</summary>
    [Collection("Database")]
    public class ReservationTests
    {
        /// <summary>Adds an item as ItemEdit.aspx does and returns its id (the last in the list with this name).</summary>
        private static string AddItem(string name, string unit, string begin = "09:00", string end = "18:00", string interval = "",
            string length = "60", string capacity = "1", string days = "7", string holidays = "")
        {
            // Every field goes in as text, as it would come from the edit form. Mail notification,
            // repetition, order and permission are fixed, so only the arguments vary between
            // tests.
            new InsertItemBizLogic().Execute(new UpdateItemBizProcess
            {
                Name = name, Unit = unit, ReservationBeginTime = begin, ReservationEndTime = end, IntervalTime = interval, DatetimeLength = length,
                SimultaneousNumber = capacity, DisplayDateCount = days, HolidayList = holidays, ItemDetail = "<p>About " + name + "</p>",
                CanMailNotify = "1", CanRepetition = "1", Order = "1", Permission = "0"
            });
            // The list returns names in encoded form, so the lookup compares against
            // StringEncode(name). Taking the last match picks the newest item when an earlier test
            // left one with the same name behind.
            return ((ReservationItemListBizResult)new ReservationItemListBizLogic().Execute(null)).DataList.Last(i => i.Name == StringUtility.StringEncode(name)).ID;
        }

        /// <summary>
        /// Books the item with fixed contact details and a fixed registration time. The test fails
        /// at once if the insert reports failure. Returns the reservation number from ResultData.
        /// </summary>
        private static string Book(string itemId, DateTime begin, DateTime end, string name = "Ann")
        {
            // ReservateDatetime is the registration time, not the booked slot. The search test
            // later reads it back as ReservateRegDate.
            SYLAREL.BusinessLogic.BizResult result = new InsertReservationBizLogic().Execute(new InsertReservationBizProcess
            {
                ItemID = itemId, ReservationBegin = begin, ReservationEnd = end, ReservateDatetime = new DateTime(2026, 12, 1, 8, 30, 0),
                UserName = name, UserPhone = "0312345678", UserMail = "ann@example.com"
            });
            Assert.True(result.Result);
            return result.ResultData.ToString();
        }

        /// <summary>
        /// Reads one item's stored settings. After a delete the result comes back with a null Name
        /// rather than throwing.
        /// </summary>
        private static GetItemDetailBizResult Item(string id)
        {
            return (GetItemDetailBizResult)new GetItemDetailBizLogic().Execute(new GetItemDetailBizProcess { ID = id });
        }

        [Fact]
        public void AnItemIsAddedEditedAndDeleted()
        {
            // The ampersand checks encoding: the detail returns the name as "Room &amp; hall",
            // while the HTML detail comes back intact only after StringDecode.
            string id = AddItem("Room & hall", "1", interval: "12:00/60", holidays: "-2/-1/-1/7");
            GetItemDetailBizResult item = Item(id);
            Assert.Equal(new[] { "Room &amp; hall", "1", "09:00", "18:00", "12:00/60", "60", "1", "7", "-2/-1/-1/7" },
                new[] { item.Name, item.Unit, item.ReservationBeginTime, item.ReservationEndTime, item.IntervalTime, item.DatetimeLength, item.SimultaneousNumber, item.DisplayDateCount, item.HolidayList });
            Assert.Equal("<p>About Room & hall</p>", StringUtility.StringDecode(item.ItemDetail));

            // The update sets no mail, repetition, order or permission fields. Begin and end are
            // DateTime extremes formatted with an empty format string, and DisplayDateCount and
            // HolidayList are cleared to empty strings.
            new UpdateItemBizLogic().Execute(new UpdateItemBizProcess
            {
                ID = id, Name = "Hall", Unit = "-2", ReservationBeginTime = DateTime.MinValue.ToString(""), ReservationEndTime = DateTime.MaxValue.ToString(""),
                IntervalTime = "", DatetimeLength = "3", SimultaneousNumber = "2", DisplayDateCount = "", HolidayList = "", ItemDetail = "x"
            });
            item = Item(id);
            Assert.Equal(new[] { "Hall", "-2", "3", "2", "", "", "x" }, new[] { item.Name, item.Unit, item.DatetimeLength, item.SimultaneousNumber, item.DisplayDateCount, item.HolidayList, item.ItemDetail });
            // DateTime.MinValue has a midnight time of day, so the stored begin time parses back
            // as 00:00.
            Assert.Equal("00:00", DateTime.Parse(item.ReservationBeginTime).ToString("HH:mm"));

            new DeleteItemBizLogic().Execute(new DeleteItemBizProcess { ID = id });
            Assert.DoesNotContain(((ReservationItemListBizResult)new ReservationItemListBizLogic().Execute(null)).DataList, i => i.ID == id);
            // The deleted item is gone from the list, and its detail has no name.
            Assert.Null(Item(id).Name);
        }

        /// <summary>
        /// Each row gives a unit and opening hours, the break as "start/length", the slot length,
        /// and the first day's expected start values. For unit "-2" the expected value "dates"
        /// means every offered date, and for "-1" an empty value means no starts at all.
        /// </summary>
        [Theory]
        [InlineData("-1", "09:00", "18:00", "", "0", "")]
        [InlineData("-2", "09:00", "18:00", "", "3", "dates")]
        [InlineData("0", "09:00", "09:20", "09:05/10", "5", "09:00 09:05 09:15 09:20")]
        [InlineData("1", "09:00", "11:00", "10:00/30", "30", "09:00 09:30 10:30")]
        public void TheDatesAndTimesOfferedFollowTheUnitFromTomorrowWithoutClosedDaysOrTheBreak(string unit, string begin, string end, string interval, string length, string starts)
        {
            // Asks for 14 days with the holiday list used throughout. The expected dates below
            // treat that list as closing Sundays.
            string id = AddItem("Offer " + unit, unit, begin, end, interval, length, days: "14", holidays: "-2/-1/-1/7");
            DisplayReservationBizResult offer = (DisplayReservationBizResult)new DisplayReservationBizLogic().Execute(new DisplayReservationBizProcess { ItemId = id });

            // Offered dates start tomorrow, not today, run for the 14 days and skip Sundays. They
            // are formatted yyyy/MM/dd to match the DateValue column.
            List<string> dates = Enumerable.Range(1, 14).Select(i => DateTime.Today.AddDays(i)).Where(d => d.DayOfWeek != DayOfWeek.Sunday).Select(d => d.ToString("yyyy/MM/dd")).ToList();
            Assert.Equal(dates, offer.DateList.Rows.Cast<DataRow>().Select(r => (string)r["DateValue"]));
            // The display column adds a bracketed suffix after the date, presumably the weekday,
            // so only the prefix is checked.
            Assert.StartsWith(dates[0] + " (", (string)offer.DateList.Rows[0]["Date"]);
            Assert.Equal(new object[] { Convert.ToInt32(unit), 1, Convert.ToInt32(length), "About Offer " + unit },
                new object[] { offer.Unit, offer.SimultaneousNumber, offer.DatetimeLength, StringUtility.StringDecode(offer.ItemDetails).Replace("<p>", "").Replace("</p>", "") });

            // Unit "-2" rows are compared whole; for other units only the rows of the first
            // offered date.
            IEnumerable<DataRow> firstDay = offer.BeginTimeList.Rows.Cast<DataRow>().Where(r => unit == "-2" || (string)r["Date"] == dates[0]);
            // Unit 0 trace: 5-minute steps from 09:00 to 09:20, with 09:10 dropped because it
            // falls in the 10-minute break from 09:05. The 09:20 end itself is kept.
            Assert.Equal(starts == "dates" ? dates : starts.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList(), firstDay.Select(r => (string)r["StartValue"]));
            // Only unit "-2" fills the end list, with the same dates as its starts.
            Assert.Equal(unit == "-2" ? dates : new List<string>(), offer.EndTimeList.Rows.Cast<DataRow>().Select(r => (string)r["EndValue"]));
            // For time-based units every offered date carries the same starts, so the table holds
            // dates × first-day rows.
            if (unit == "0" || unit == "1")
                Assert.Equal(dates.Count * firstDay.Count(), offer.BeginTimeList.Rows.Count);
        }

        [Fact]
        public void ASlotCountsOnlyTheItemsBookingsThatAreNotCancelled()
        {
            // Item A takes two bookings per slot, item B one. This lets the count show bookings
            // per item rather than per slot.
            string a = AddItem("Slot A", "1", capacity: "2"), b = AddItem("Slot B", "1");
            DateTime slot = DateTime.Today.AddDays(2).AddHours(10);
            // Unit 1 bookings are stored with DateTime.MaxValue as their end, and the range check
            // at the end of the test shows it is kept as given.
            string first = Book(a, slot, DateTime.MaxValue);
            Book(a, slot, DateTime.MaxValue);
            Book(b, slot, DateTime.MaxValue);
            Book(a, slot.AddHours(1), DateTime.MaxValue);
            // The check takes the slot as one "yyyy/MM/dd HH:mm" string and returns the number of
            // bookings in ResultData.
            Func<string, int> count = item => Convert.ToInt32(new CheckReservatedBizLogic().Execute(
                new CheckReservatedBizProcess { ItemID = item, ReservatedDateTime = slot.ToString("yyyy/MM/dd") + " " + slot.ToString("HH:mm") }).ResultData);
            // A's two bookings at the slot count; B's booking at the same time and A's booking an
            // hour later do not.
            Assert.Equal(2, count(a));
            Assert.Equal(1, count(b));

            // Cancelling through the admin status update removes the booking from both the count
            // and the range list.
            new AdminUpdateStatusBizLogic().Execute(new AdminUpdateStatusBizProcess { ID = first, Status = "Cancel" });
            Assert.Equal(1, count(a));
            // the ranges the page compares: the item's bookings not cancelled, the end kept as stored
            List<ListDataBizResultElement> ranges = ((ListDataBizResult)new ListDataBizLogic().Execute(new ListDataBizProcess { ItemId = a, IsFromNow = true })).DataList;
            // Only A's two remaining bookings are listed, whatever order ListData returns them in.
            Assert.Equal(new[] { slot, slot.AddHours(1) }, ranges.Select(r => r.ReservationBegin).OrderBy(d => d));
            Assert.All(ranges, r => Assert.Equal(DateTime.MaxValue.Date, r.ReservationEnd.Date));
        }

        [Fact]
        public void ATimeSpanFullOnTheChosenDayIsRefusedOnTheBookingPage()
        {
            // Unit 0 item with the default capacity of one booking per slot.
            string id = AddItem("Booth", "0");
            DateTime day = DateTime.Today.AddDays(3);
            // Occupies 10:00–11:00 on the chosen day, so the 10:30–11:00 request below overlaps
            // it.
            Book(id, day.AddHours(10), day.AddHours(11));

            TestRequest request = new TestRequest("/Reservation.aspx", query: "Rid=" + id);
            // initQueryString loads the item named by Rid into the page before any field is set.
            PageDriver page = PageDriver.Of<WebApplication.Contents.Reservation>(request).Click("initQueryString");
            // what InitPage kept of the item in the page's view state: a time span, one booking at a time
            StateBag viewState = (StateBag)typeof(Control).GetProperty("ViewState", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(typeof(PageDriver).GetField("page_", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page));
            // Sets the item's unit and capacity by hand, so the overlap check reads a time span
            // with room for one booking.
            viewState["ItemUnit"] = 0;
            viewState["SimultaneousNumber"] = 1;
            page.Choose("DropDownListDate", day.ToString("yyyy/MM/dd")).Choose("DropDownListBeginTime", "10:30").Choose("DropDownListEndTime", "11:00")
                .Text("TextBoxUserName", "Bob").Text("TextBoxMailAddress", "bob@example.com").Text("TextBoxPhone", "0312345678");
            // the page that runs the request: the alert goes to it
            Page handler = new Page();
            // The page shows its alert through the request's current handler, so a separate Page
            // stands in to receive the registered script.
            request.Context.Handler = handler;
            page.Click("ButtonUpdate_Click");
            // The refusal shows up only as this exact registered startup script.
            Assert.True(handler.ClientScript.IsStartupScriptRegistered(typeof(SYLAREL.Web.Controls.WebMessageBox), "alert('That time is fully booked.');"));
            // The refused request adds nothing: the item still has only the booking made earlier.
            Assert.Single(((ListDataBizResult)new ListDataBizLogic().Execute(new ListDataBizProcess { ItemId = id, IsFromNow = true })).DataList);
        }

        /// <summary>
        /// b1/e1 is the booked range and b2/e2 the wanted one. byDay expects the date-level result
        /// and byTime the time-level one.
        /// </summary>
        [Theory]
        [InlineData("2026/12/01", "2026/12/03", "2026/12/02", "2026/12/05", true, true)]
        [InlineData("2026/12/01", "2026/12/03", "2026/12/03", "2026/12/05", true, false)]
        [InlineData("2026/12/01", "2026/12/01", "2026/12/01", "2026/12/01", true, false)]
        [InlineData("2026/12/01", "2026/12/02", "2026/12/03", "2026/12/04", false, false)]
        [InlineData("2026/12/01 10:00", "2026/12/01 11:00", "2026/12/01 11:00", "2026/12/01 12:00", true, false)]
        [InlineData("2026/12/01 10:00", "2026/12/01 11:00", "2026/12/01 10:30", "2026/12/01 10:45", true, true)]
        [InlineData("2026/12/01 10:00", "2026/12/01 11:00", "2026/12/02 10:00", "2026/12/02 11:00", false, false)]
        public void BookedRangesCollideByDayForDateRangesAndByTimeForTimeSpans(string b1, string e1, string b2, string e2, bool byDay, bool byTime)
        {
            RangeDateTime booked = new RangeDateTime(DateTime.Parse(b1), DateTime.Parse(e1)), wanted = new RangeDateTime(DateTime.Parse(b2), DateTime.Parse(e2));
            Assert.Equal(byDay, booked.HasRangeDateIntersection(wanted));
            Assert.Equal(byTime, booked.HasRangeTimeIntersection(wanted));
        }

        [Fact]
        public void BookingsAreFoundByNameNumberAndStatusAndTheirStatusChanges()
        {
            string item = AddItem("Desk", "0");
            DateTime day = new DateTime(2027, 3, 4);
            string zoe = Book(item, day.AddHours(9), day.AddHours(10), "Zoe Smith");
            // Begins at midnight with DateTime.MaxValue as its end. The detail then shows only the
            // begin date rather than a "from - to" span.
            string zack = Book(item, day, DateTime.MaxValue, "Zack Smith");
            // Joins the user names of matches on this test's Desk item, so bookings left by other
            // tests do not change the result.
            Func<SearchReservationDataBizProcess, string> found = p => string.Join(",",
                ((SearchReservationDataBizResult)new SearchReservationDataBizLogic().Execute(p)).DataList.Where(r => r.ItemName == "Desk").Select(r => r.UserName));
            // The name search is case-insensitive and matches part of the name: "smith" finds both
            // bookings, Zack's listed first.
            Assert.Equal("Zack Smith,Zoe Smith", found(new SearchReservationDataBizProcess { UserName = "smith" }));
            Assert.Equal("Zoe Smith", found(new SearchReservationDataBizProcess { ReservationNumber = zoe }));
            // Name and number must both match, and Zoe's name with Zack's number matches nothing.
            Assert.Equal("", found(new SearchReservationDataBizProcess { UserName = "Zoe", ReservationNumber = zack }));

            new AdminUpdateStatusBizLogic().Execute(new AdminUpdateStatusBizProcess { ID = zoe, Status = "Processing" });
            Assert.Equal("Zoe Smith", found(new SearchReservationDataBizProcess { Status = "Processing" }));
            // Zoe is now Processing, so the Normal filter together with "Z" leaves only Zack.
            Assert.Equal("Zack Smith", found(new SearchReservationDataBizProcess { Status = "Normal", UserName = "Z" }));

            AdminGetReservationBizResult one = (AdminGetReservationBizResult)new AdminGetReservationBizLogic().Execute(new AdminGetReservationBizProcess { ReservationNumber = zoe });
            // A timed booking's ReservateDatetime is "begin - end", each as yyyy/MM/dd HH:mm.
            Assert.Equal(new[] { zoe, "Desk", "2027/03/04 09:00 - 2027/03/04 10:00", "Zoe Smith", "0312345678", "ann@example.com", "Processing" },
                new[] { one.ReservationNumber, one.ItemName, one.ReservateDatetime, one.UserName, one.UserPhone, one.UserMail, one.Status });
            Assert.Equal(new DateTime(2026, 12, 1, 8, 30, 0), one.ReservateRegDate);
            Assert.Equal("2027/03/04", ((AdminGetReservationBizResult)new AdminGetReservationBizLogic().Execute(new AdminGetReservationBizProcess { ReservationNumber = zack })).ReservateDatetime);
        }

        /// <summary>
        /// Page whose init adds the controls the content convertor builds from one string: a
        /// Reservation token for the test's item, a literal "|", and a token for id 999.
        /// </summary>
        private class HostPage : Page
        {
            protected override void OnInit(EventArgs e)
            {
                base.OnInit(e);
                // The item id comes through Items because the token text is built inside OnInit,
                // before the test could otherwise reach it.
                foreach (Control control in new ContentConvertor().DynamicControl("++Reservation(" + Items["id"] + ")++|++Reservation(999)++"))
                    Controls.Add(control);
            }
        }

        [Fact]
        public void TheContentPagesCallLinksToTheItemsBookingPageForThatPage()
        {
            // Registers the plugins so the convertor can handle the Reservation token.
            CaInitialization.InitPlugin();
            string id = AddItem("Court", "0");
            HostPage page = new HostPage();
            page.Items["id"] = id;
            // PageId=7 in the query is carried into the booking link as PageID.
            TestRequest request = new TestRequest("/Page.aspx", null, null, "PageId=7");
            request.Context.Handler = page;
            ((System.Web.IHttpHandler)page).ProcessRequest(request.Context);
            request.Context.Response.Flush();
            string html = Encoding.UTF8.GetString(request.Body.ToArray());
            // The link shows the item name with ": Book" and points to the booking page for this
            // item and page.
            Assert.Contains("<a href='Reservation.aspx?Rid=" + id + "&PageID=7'>Court : Book</a>", html);
            // The token for id 999 renders nothing, so the output ends with the separator.
            Assert.EndsWith("|", html.Trim());
        }
    }
}
