/*
 * Exercises forums and threads through the business-logic classes and through the thread, publish
 * and feed pages. NewForum gives each test a forum of its own, so thread lists and counts start
 * empty. It inserts the forum under a unique GUID name, uses that name to find the new id in the
 * forum list, and then renames the forum. Post, List and Read wrap the insert, paged-list and
 * one-thread logic. Page tests set private fields and the signed-in principal first, then read the
 * result from ViewState, the response body or the thrown SylarelException. The feed tests use
 * forum 1 from the seed rows, and the rename test puts its name back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Xml.Linq;
using PriteRex.Logic.BBS;
using PriteRex.Logic.PostThread;
using SYLAREL.Core;
using Tests.Web;
using Xunit;

namespace Tests.Forum
{
    /// <summary>Forums and their threads through the business logic the admin and thread pages call, each test on a forum of its own.</summary>
    [Collection("Database")]
    public class ForumTests
    {
        [Fact]
        public void AForumIsAddedRenamedAndDeleted()
        {
            // The name with a quote and markup is stored and read back unchanged through the forum
            // logic.
            int id = NewForum("Tom's <b>place</b>");
            Assert.Equal("Tom's <b>place</b>", Name(id));

            Assert.True(new UpdateForumInfoBizLogic().Execute(new UpdateForumInfoBizProcess { ID = id, ForumName = "Renamed" }).Result);
            Assert.Equal("Renamed", Name(id));
            ListForumBizResultElement listed = ((ListForumBizResult)new ListForumBizLogic().Execute(null)).DataList.Single(f => f.ID == id.ToString());
            // A new forum is listed with Moderator 0.
            Assert.Equal(new object[] { "Renamed", 0 }, new object[] { listed.ForumName, listed.Moderator });

            Assert.True(new DeleteForumBizLogic().Execute(new DeleteForumBizProcess { ID = id.ToString() }).Result);
            // Reading a deleted forum gives Result false instead of an exception.
            Assert.False(new SingleForunInfoBizLogic().Execute(new SingleForunInfoBizProcess { ID = id }).Result);
        }

        [Fact]
        public void AThreadAndItsRepliesAreSanitizedReadWithViewsEditedAndDeletedTogether()
        {
            int forum = NewForum("Threads");
            // A guest thread (parent 0, empty user name) whose title, content and nickname contain
            // markup, an ampersand and a CRLF.
            Post(forum, 0, "Hi <all>", "Line one\r\n<script>x</script>", "", "Gil & co");
            // The forum has just this one thread, so Single finds its id.
            int thread = Convert.ToInt32(List(forum, 1, 10).DataList.Single().ID);
            Post(forum, thread, "", "Member reply", "alice", "Alice");

            OneThreadBizResultElement[] posts = Read(thread);
            Assert.Equal(new[] { thread, thread }, new[] { posts[0].ID, posts[1].ParentThreadId });
            // the title and the name come back sanitized, the content as stored (the page's Label decodes it)
            Assert.Equal("Hi&nbsp;&lt;all&gt;", posts[0].PostTitle);
            Assert.Equal("Gil&nbsp;&&nbsp;co", posts[0].UserNickName);
            // After StringDecode, the content shows the CRLF turned into <br> and the script tag
            // escaped.
            Assert.Equal("Line&nbsp;one<br>&lt;script&gt;x&lt;/script&gt;", StringUtility.StringDecode(posts[0].PostContent));
            Assert.Equal(new[] { "", "alice" }, posts.Select(p => p.UserName));
            Assert.Equal("Alice", posts[1].UserNickName);
            ListPostThreadBizResultElement listed = List(forum, 1, 10).DataList.Single();
            // The single Read above counts as one click, and the one reply counts as one reply.
            Assert.Equal(new[] { 1, 1 }, new[] { listed.ClickCount, listed.ReplyCount });
            // The list escapes the title but keeps the plain space, unlike the thread view's
            // &nbsp;.
            Assert.Equal("Hi &lt;all&gt;", listed.PostTitle);

            new UpdatePostThreadBizLogic().Execute(new UpdatePostThreadBizProcess { ID = thread, PostTitle = "New <title>", PostContent = "New\r\ntext" });
            SingleThreadBizResult edited = (SingleThreadBizResult)new SingleThreadBizLogic().Execute(new SingleThreadBizProcess { ID = thread });
            // SingleThreadBizLogic returns the text exactly as saved, for the edit form, while the
            // thread view returns it sanitized.
            Assert.Equal(new[] { "New <title>", "New\r\ntext" }, new[] { edited.PostTitle, edited.PostContent });
            Assert.Equal("New&nbsp;&lt;title&gt;", Read(thread)[0].PostTitle);

            new DeletePostThreadBizLogic().Execute(new DeletePostThreadBizProcess { ID = thread.ToString() });
            // Deleting the thread also removes its reply: nothing is left to read, and the forum's
            // thread count falls to 0.
            Assert.Empty(Read(thread));
            Assert.Equal(0, List(forum, 1, 10).TotalThreadCount);
        }

        [Fact]
        public void TheThreadListPagesNewestFirstAndCountsOnlyThreads()
        {
            int forum = NewForum("Paging");
            // Threads A to E are posted in that order, so E is the newest.
            foreach (string title in new[] { "A", "B", "C", "D", "E" })
                Post(forum, 0, title, "Text", "", "Gil");
            int c = Convert.ToInt32(List(forum, 1, 10).DataList.Single(t => t.PostTitle == "C").ID);
            Post(forum, c, "", "Reply", "", "Ann");
            Post(forum, c, "", "Reply", "", "Ann");
            // One read gives C one click, and its two replies give it a reply count of 2.
            Read(c);

            // With two per page, page 1 is E|D, page 2 is C|B and page 3 is A; the replies to C
            // never appear as threads.
            Assert.Equal(new[] { "E|D", "C|B", "A" }, new[] { 1, 2, 3 }.Select(p => string.Join("|", List(forum, p, 2).DataList.Select(t => t.PostTitle))));
            // the feed asks for page 0: the first page
            Assert.Equal("E|D|C", string.Join("|", List(forum, 0, 3).DataList.Select(t => t.PostTitle)));
            // Page 2 holds C and then B; TotalThreadCount is 5, which counts threads but not the
            // two replies.
            ListPostThreadBizResult page = List(forum, 2, 2);
            Assert.Equal(5, page.TotalThreadCount);
            Assert.Equal(new[] { 1, 2 }, new[] { page.DataList[0].ClickCount, page.DataList[0].ReplyCount });
            Assert.Equal(new[] { 0, 0 }, new[] { page.DataList[1].ClickCount, page.DataList[1].ReplyCount });
            Assert.All(page.DataList, t => Assert.Equal(forum, t.ForumId));
        }

        [Theory]
        [InlineData("Insert", 0, 0)]
        [InlineData("Reply", 1, 0)]
        [InlineData("Insert", 1, 5)]
        public void APostWithoutForumAReplyWithoutThreadAndANewThreadWithOneAreRefused(string action, int forum, int parent)
        {
            // The rows are refused in order: Insert with forum 0, Reply with parent 0, and Insert
            // that carries a parent of 5.
            Assert.Throws<SylarelException>(() => new InsertPostThreadBizLogic().Execute(new InsertPostThreadBizProcess
            { Action = action, ForumId = forum, ParentThreadId = parent, PostTitle = "T", PostContent = "C", UserName = "", UserNickName = "N" }));
        }

        [Theory]
        [InlineData("Forum(3)", true, "Forum")]
        [InlineData("Forum( 3 , 5 )", true, "Forum")]
        [InlineData("Blog(3)", true, "Blog")]
        [InlineData("Forum(33)", false, null)]
        [InlineData("NewsLetter(3)", false, null)]
        public void TheThreadPagesOpenOnlyFromAPageCarryingTheForum(string call, bool allowed, string layout)
        {
            // QueryString_ForumId is set to 3 directly. Calls for Forum or Blog with 3 as the
            // first argument are allowed, including "Forum( 3 , 5 )" with spaces and a second
            // argument; Forum(33) and NewsLetter(3) are not. The unrelated NewsLetter(1) placed
            // first is passed over.
            WebApplication.Contents.ForumThread thread = new WebApplication.Contents.ForumThread();
            typeof(WebApplication.Contents.ForumThread).GetField("QueryString_ForumId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(thread, 3);
            Assert.Equal(allowed, thread.AuthValidate(new List<string> { "NewsLetter(1)", call }));
            // When allowed, the matched name (Forum or Blog) is left in ViewState under
            // DisplayType; when refused it stays null.
            StateBagOf(thread, out object shown);
            Assert.Equal(layout, shown);

            // The publish form applies the same check to the same call.
            WebApplication.Contents.PushlishThread form = new WebApplication.Contents.PushlishThread();
            typeof(WebApplication.Contents.PushlishThread).GetField("QueryString_ForumId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 3);
            Assert.Equal(allowed, form.AuthValidate(new List<string> { call }));
        }

        [Theory]
        [InlineData("alice", "alice", "Changed")]
        [InlineData("alice", "bob", "Mine")]
        [InlineData("alice", null, "Mine")]
        [InlineData("", null, "Mine")]
        public void OnlyTheSignedInAuthorUpdatesAPost(string author, string visitor, string title)
        {
            int forum = NewForum("Edits");
            // author is the user name stored on the thread; visitor is the signed-in name, or null
            // for a signed-out visitor.
            Post(forum, 0, "Mine", "Text", author, "Gil");
            int thread = Convert.ToInt32(List(forum, 1, 10).DataList.Single().ID);

            // The query asks to update the thread, giving its id as both ThreadId and ParentId.
            TestRequest request = new TestRequest("/PushlishThread.aspx", null, null, "Action=Update&ForumId=" + forum + "&ThreadId=" + thread + "&ParentId=" + thread + "&PageId=16");
            ClientInfoContext.Current.UserPrincipal.IsLogined = visitor != null;
            ClientInfoContext.Current.UserPrincipal.UserName = visitor ?? "";
            // initQueryString and Page_Load run before the form is filled, as in a real page run;
            // Record.Exception keeps any thrown error for the checks below.
            Exception error = Record.Exception(() => Members.PageDriver.Of<WebApplication.Contents.PushlishThread>(request)
                .Click("initQueryString").Click("Page_Load").Text("TextBoxTitle", "Changed").Text("TextBoxContent", "Text").Click("ButtonUpdate_Click"));

            // Only a signed-in visitor whose name matches the author gets no error. Everyone else,
            // including a signed-out visitor on a guest post with an empty author, gets
            // ErrorType.Forbidden, and the title stays "Mine".
            Assert.Equal(title == "Changed" ? (ErrorType?)null : ErrorType.Forbidden, (error as SylarelException)?.ErrorType);
            Assert.Equal(title, ((SingleThreadBizResult)new SingleThreadBizLogic().Execute(new SingleThreadBizProcess { ID = thread })).PostTitle);
        }

        [Theory]
        [InlineData("16", true)]
        [InlineData("4", false)]
        public void TheFeedListsTheForumsLatestThreadsOnlyForAPageCarryingTheForum(string pageId, bool served)
        {
            // Target=Forum with ID=1 asks for forum 1's feed; PageID 16 is served and PageID 4 is
            // refused.
            TestRequest request = new TestRequest("/Rss2.0.aspx", null, null, "PageID=" + pageId + "&Culture=en-US&Target=Forum&ID=1");
            Exception error = Record.Exception(() =>
            {
                // The handler is set on the context before ProcessRequest, and Flush moves the
                // response into request.Body.
                request.Context.Handler = new WebApplication.Rss2_0();
                request.Context.Handler.ProcessRequest(request.Context);
                request.Context.Response.Flush();
            });
            if (!served)
            {
                // The page's error may arrive wrapped in HttpUnhandledException, so the inner
                // exception is unwrapped before its ErrorType is read.
                Assert.Equal(ErrorType.Page, ((SylarelException)(error is HttpUnhandledException ? error.InnerException : error)).ErrorType);
                return;
            }
            Assert.Null(error);
            XDocument feed = XDocument.Parse(Encoding.UTF8.GetString(request.Body.ToArray()));
            Assert.Equal("General", feed.Root.Element("channel").Element("title").Value);
            // Seeded thread 5 is found by its guid, and its link carries the thread, the forum and
            // the page id.
            XElement thread = feed.Root.Element("channel").Elements("item").Single(i => i.Element("guid").Value == "5");
            Assert.Equal("For replies", thread.Element("title").Value);
            Assert.Equal("ForumThread.aspx?ThreadId=5&ForumId=1&PageId=16", thread.Element("link").Value);
        }

        [Fact]
        public void TheFeedCarriesTheForumsNameAsTyped()
        {
            // The name holds & and <, so the title reads back as typed after XML parsing only if
            // the feed escapes it exactly once.
            new UpdateForumInfoBizLogic().Execute(new UpdateForumInfoBizProcess { ID = 1, ForumName = "Q & A <new>" });
            try
            {
                TestRequest request = new TestRequest("/Rss2.0.aspx", null, null, "PageID=16&Culture=en-US&Target=Forum&ID=1");
                request.Context.Handler = new WebApplication.Rss2_0();
                request.Context.Handler.ProcessRequest(request.Context);
                request.Context.Response.Flush();
                XDocument feed = XDocument.Parse(Encoding.UTF8.GetString(request.Body.ToArray()));
                Assert.Equal("Q & A <new>", feed.Root.Element("channel").Element("title").Value);
            }
            finally
            {
                // Restores the seeded name "General", which the other feed test expects, even when
                // an assert fails.
                new UpdateForumInfoBizLogic().Execute(new UpdateForumInfoBizProcess { ID = 1, ForumName = "General" });
            }
        }

        private static void StateBagOf(System.Web.UI.Control page, out object displayType)
        {
            // ViewState is a protected property of Control, so it is read through reflection.
            System.Web.UI.StateBag state = (System.Web.UI.StateBag)typeof(System.Web.UI.Control).GetProperty("ViewState", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            displayType = state["DisplayType"];
        }

        private static int NewForum(string name)
        {
            // The forum is found by a unique GUID and renamed only afterwards, so a name shared
            // with another forum, or one containing markup, cannot confuse Single.
            string unique = Guid.NewGuid().ToString("N");
            Assert.True(new InsertForumBizLogic().Execute(new InsertForumBizProcess { ForumName = unique }).Result);
            int id = Convert.ToInt32(((ListForumBizResult)new ListForumBizLogic().Execute(new ListForumBizProcess())).DataList.Single(f => f.ForumName == unique).ID);
            new UpdateForumInfoBizLogic().Execute(new UpdateForumInfoBizProcess { ID = id, ForumName = name });
            return id;
        }

        private static string Name(int id)
        {
            return ((SingleForunInfoBizResult)new SingleForunInfoBizLogic().Execute(new SingleForunInfoBizProcess { ID = id })).ForumName;
        }

        private static void Post(int forum, int parent, string title, string content, string user, string nick)
        {
            // Action follows parent: 0 makes a new thread, and any other value makes a reply to
            // that thread.
            Assert.True(new InsertPostThreadBizLogic().Execute(new InsertPostThreadBizProcess
            {
                Action = parent == 0 ? "Insert" : "Reply", ForumId = forum, ParentThreadId = parent,
                PostTitle = title, PostContent = content, UserName = user, UserNickName = nick, PostDatetime = DateTime.Now
            }).Result);
        }

        private static ListPostThreadBizResult List(int forum, int page, int size)
        {
            // A page index of 0 is treated as the first page, as the feed asks.
            return (ListPostThreadBizResult)new ListPostThreadBizLogic().Execute(new ListPostThreadBizProcess { ForumId = forum, PageIndex = page, OnePageMaxItemsCount = size });
        }

        private static OneThreadBizResultElement[] Read(int thread)
        {
            return ((OneThreadBizResult)new OneThreadBizLogic().Execute(new OneThreadBizProcess { ThreadId = thread })).DataList.ToArray();
        }
    }
}
