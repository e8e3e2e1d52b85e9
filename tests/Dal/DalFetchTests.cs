/*
 * Runs the data-access fetch classes directly against the shared test database and checks what
 * they return: paged users and news, one thread with its replies, an edited post, awkward text
 * sent as parameters, and transaction commit and failure. Each test fills a Process object with
 * its inputs, passes it to a fetch's SelectExecuteLogic, ScalarExecuteLogic or UDIExecuteLogic,
 * and casts the result to its element type. The helpers Users, Thread, Reply and Insert build
 * these calls, and Thread and Insert join a SylarelTransaction before running when one is given.
 * The database lives for the whole "Database" collection, so rows one test writes, such as the
 * replies to threads 5 and 6, stay in place for later tests.
 */
using System;
using System.Linq;
using PriteRex.Dal.BBS;
using PriteRex.Dal.NewsLetter.News;
using PriteRex.Dal.PostThread;
using PriteRex.Dal.UserInfo;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using Xunit;

namespace Tests.Dal
{
    /// <summary>The given Jet SQL and the new ? parameters, through the stand-in driver.</summary>
    [Collection("Database")]
    public class DalFetchTests
    {
        [Fact]
        public void UserListPagesWithTopAndNotInTopListOnlyNormalUsersOnce()
        {
            // With three users per page, page 1 holds the first three rows and page 2 the rest;
            // only carol is left on page 2, so each normal user is listed once across the pages.
            UserListDalResult page1 = Users(1), page2 = Users(2);
            Assert.Equal(new[] { "admin", "alice", "bob" }, page1.Cast<UserListDalResultElement>().Select(u => u.UserName));
            UserListDalResultElement carol = Assert.IsType<UserListDalResultElement>(Assert.Single(page2));
            Assert.Equal("carol", carol.UserName);
            Assert.Equal(-1, carol.UserGroupID);
            UserListDalResultElement admin = (UserListDalResultElement)page1[0];
            // The three fields are packed into object arrays so a single assert compares them; the
            // boxed ints compare by value.
            Assert.Equal(new object[] { "Administrator", 1, "Administrators" }, new object[] { admin.FriendlyName, admin.UserGroupID, admin.UserGroupName });
        }

        [Theory]
        [InlineData(0, 1, "Summer|Sale", 3)]
        [InlineData(0, 2, "Opening", 3)]
        [InlineData(1, 1, "Summer|Opening", 2)]
        public void NewsListPagesNewestFirstWithAndWithoutATag(int tag, int page, string titles, int count)
        {
            // With two items per page, no tag (0) gives Summer and Sale on page 1 and Opening on
            // page 2, three in all; tag 1 gives Summer and Opening, two in all. The order is
            // newest first, and the tag narrows both the list and the count.
            ListNewsDalResult news = (ListNewsDalResult)new ListNewsDalFetch().SelectExecuteLogic(
                new ListNewsDalProcess { TagID = tag, PageIndex = page, OnePageMaxItemsCount = 2 });
            Assert.Equal(titles, string.Join("|", news.Cast<ListNewsDalResultElement>().Select(n => n.NewsTitle)));
            // ScalarExecuteLogic returns object, and Convert.ToInt32 accepts whatever numeric type
            // the driver returns.
            Assert.Equal(count, Convert.ToInt32(new PostCountDalFetch().ScalarExecuteLogic(new PostCountDalProcess { TagID = tag })));
            if (tag == 1)
            {
                // The tag's name and the click counters are checked only for the tagged query.
                Assert.Equal("Events", news.TagName);
                Assert.Equal(new[] { 2, 5 }, news.Cast<ListNewsDalResultElement>().Select(n => n.ClickCounter));
            }
        }

        [Fact]
        public void OneThreadGivesThePostThenItsRepliesWithMemberAndGuestNames()
        {
            // Thread 1 comes back as the post itself (ID 1, ParentThreadId 0), followed by replies
            // 2 and 3, whose ParentThreadId is 1.
            OneThreadDalResultElement[] posts = Thread(1);
            Assert.Equal(new[] { 1, 2, 3 }, posts.Select(p => p.ID));
            Assert.Equal(new[] { "Alice", "Gil", "Bob" }, posts.Select(p => p.UserNickName));
            Assert.Equal(new[] { 0, 1, 1 }, posts.Select(p => p.ParentThreadId));
            Assert.Equal(new DateTime(2026, 5, 1, 10, 0, 0), posts[1].PostDatetime);
            // A post that was never updated reads back as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, posts[0].UpdateDatetime);
            Assert.Equal(new DateTime(2026, 5, 2, 8, 30, 0), posts[2].UpdateDatetime);
        }

        [Fact]
        public void UpdatedPostShowsItsNewTitleAndUpdateTime()
        {
            // The lower bound is taken one second early, so a stored time without fractions of a
            // second still falls in the range.
            DateTime before = DateTime.Now.AddSeconds(-1);
            new UpdatePostThreadDalFetch().UDIExecuteLogic(new UpdatePostThreadDalProcess { ID = 4, PostTitle = "Edited", PostContent = "New text" });
            // Thread 4 has no replies, so Assert.Single also shows the update added no row.
            OneThreadDalResultElement post = Assert.Single(Thread(4));
            Assert.Equal("Edited", post.PostTitle);
            Assert.Equal("New text", post.PostContent);
            Assert.InRange(post.UpdateDatetime, before, DateTime.Now);
        }

        [Fact]
        public void QuoteAndNonAsciiTextGoInThroughParametersUnchanged()
        {
            // The title mixes quotes, a question mark, a #...# date shape and non-ASCII text, all
            // of which would change a query if they were pasted into the SQL text instead of sent
            // as parameters.
            const string title = "O'Brien's \"日本語\" ? #1/2/2026# café", name = "ゲスト's";
            new InsertPostThreadDalFetch().UDIExecuteLogic(Reply(5, title, name));
            // Index 0 is the thread's own post, so index 1 is the new reply.
            OneThreadDalResultElement reply = Thread(5)[1];
            // The title is stored in its StringEncode form, and StringDecode gives back the exact
            // input.
            Assert.Equal(StringUtility.StringEncode(title), reply.PostTitle);
            Assert.Equal(title, StringUtility.StringDecode(reply.PostTitle));
            Assert.Equal(name, StringUtility.StringDecode(reply.UserNickName));
            // The empty UserName reads back as an empty string, which makes this a guest reply
            // under the nickname.
            Assert.Equal(new object[] { 1, 5, "" }, new object[] { reply.ForumId, reply.ParentThreadId, reply.UserName });
        }

        [Fact]
        public void TransactionKeepsItsWritesOnlyWhenCommitted()
        {
            // Two inserts into thread 6 share one transaction; a fetch joined to it sees three
            // rows (the post and both replies) before the commit.
            SylarelTransaction committed = new SylarelTransaction();
            Insert(committed, Reply(6, "First", "Ann"));
            Insert(committed, Reply(6, "Second", "Ann"));
            // joined fetches run on the transaction's connection and see its own rows
            Assert.Equal(3, Thread(6, committed).Length);
            committed.Commit();
            // After Commit, a fetch on its own connection sees the same three rows.
            Assert.Equal(3, Thread(6).Length);

            SylarelTransaction failed = new SylarelTransaction();
            Insert(failed, Reply(6, "Lost", "Ann"));
            // A forum id of "none" makes the joined select throw SylarelException, and the
            // transaction's "Lost" insert is not kept.
            SingleForunInfoDalFetch wrong = new SingleForunInfoDalFetch();
            wrong.JoinTransaction(failed);
            Assert.Throws<SylarelException>(() => wrong.SelectExecuteLogic(new SingleForunInfoDalProcess { ID = "none" }));
            Assert.Equal(3, Thread(6).Length);
            // and it leaves the file unlocked for the next writer
            new InsertPostThreadDalFetch().UDIExecuteLogic(Reply(6, "After", "Ann"));
            // A later insert made outside any transaction succeeds and is the last row of the
            // thread.
            Assert.Equal("After", Thread(6).Last().PostTitle);
        }

        private static UserListDalResult Users(int page)
        {
            return (UserListDalResult)new UserListDalFetch().SelectExecuteLogic(new UserListDalProcess { PageIndex = page, OnePageMaxItemsCount = 3 });
        }

        /// <summary>
        /// Returns the thread's rows in the order the fetch yields them; a transaction is joined
        /// before the select when one is given.
        /// </summary>
        private static OneThreadDalResultElement[] Thread(int id, SylarelTransaction transaction = null)
        {
            OneThreadDalFetch fetch = new OneThreadDalFetch();
            if (transaction != null)
            {
                fetch.JoinTransaction(transaction);
            }
            return fetch.SelectExecuteLogic(new OneThreadDalProcess { ThreadId = id }).Cast<OneThreadDalResultElement>().ToArray();
        }

        private static InsertPostThreadDalProcess Reply(int thread, string title, string guest)
        {
            // ForumId 1 with an empty UserName makes a guest reply under the guest nickname,
            // stamped with the current time.
            return new InsertPostThreadDalProcess { ForumId = 1, ParentThreadId = thread, UserName = "", UserNickName = guest, PostTitle = title, PostContent = "Text", PostDatetime = DateTime.Now };
        }

        /// <summary>
        /// JoinTransaction must come before UDIExecuteLogic so the insert runs inside the
        /// transaction.
        /// </summary>
        private static void Insert(SylarelTransaction transaction, InsertPostThreadDalProcess process)
        {
            InsertPostThreadDalFetch fetch = new InsertPostThreadDalFetch();
            fetch.JoinTransaction(transaction);
            fetch.UDIExecuteLogic(process);
        }
    }
}
