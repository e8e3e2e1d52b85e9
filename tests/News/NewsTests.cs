/*
 * Drives the news tag and news item logic directly, renders news content through a host page and
 * the feed handler, then steps the tag and news pages through their handlers. All tests share one
 * database in which tag 1 (Events) already holds two items, Summer as the newest and Opening, and
 * page 4 carries tags 1 and 2. The tests that change those rows put them back, because later
 * assertions count on them. Run feeds a page or handler through a test request and returns the
 * written body as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using PriteRex;
using PriteRex.Logic.NewsLetter.News;
using PriteRex.Logic.NewsLetter.NewsTags;
using PriteRex.Plugin;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using Tests.Web;
using Xunit;

namespace Tests.News
{
    /// <summary>News tags and items through the logic the admin pages call, the news block plugins and the feed.</summary>
    [Collection("Database")]
    public class NewsTests
    {
        /// <summary>
        /// Reads the whole tag list; names come back HTML-encoded, so an ampersand reads as
        /// &amp;amp;.
        /// </summary>
        private static List<ListTagsBizResultElement> Tags()
        {
            return ((ListTagsBizResult)new ListTagsBizLogic().Execute(null)).DataList;
        }

        /// <summary>
        /// Counts the news filed under one tag; ResultData arrives as an object and is converted to
        /// int.
        /// </summary>
        private static int NewsCount(string tagId)
        {
            return Convert.ToInt32(new GetNewsCountBizLogic().Execute(new GetNewsCountBizProcess { TagID = tagId }).ResultData);
        }

        [Fact]
        public void ATagIsAddedRenamedAndDeletedOnlyOnceItHasNoNews()
        {
            // The insert and the read of the last inserted id join one transaction, so the id is
            // read where the insert happened; Commit then makes the tag visible to the calls that
            // follow, which run outside any transaction.
            SylarelTransaction ts = new SylarelTransaction();
            BizLogic insert = new InsertTagBizLogic();
            insert.JoinTransaction(ts);
            insert.Execute(new InsertTagBizProcess { TagName = "Tips & tricks" });
            BizLogic current = new GetCurrentInsertedBizLogic();
            current.JoinTransaction(ts);
            string id = current.Execute(null).ResultData.ToString();
            ts.Commit();
            // Single also fails the test if the new id shows up zero times or more than once.
            Assert.Equal("Tips &amp; tricks", Tags().Single(t => t.TagID == id).TagName);

            new UpdateTagBizLogic().Execute(new UpdateTagBizProcess { TagID = id, TagName = "Hints" });
            Assert.Equal("Hints", Tags().Single(t => t.TagID == id).TagName);

            // The tag page deletes a tag only when GetNewsCount finds no news under it.
            new InsertNewsBizLogic().Execute(new InsertNewsBizProcess { NewsTitle = "Hint", NewsContent = "x", NewsTag = id, RegDatetime = "2026-06-01 10:00:00" });
            // One item filed under the new tag keeps the tag from being deletable until the item
            // is removed.
            Assert.Equal(1, NewsCount(id));
            new DeleteNewsBizLogic().Execute(new DeleteNewsBizProcess { NewsID = LatestNews(id).NewsID });
            Assert.Equal(0, NewsCount(id));
            // Tag 1 still counts its two existing items, so the delete reached only the item
            // named.
            Assert.Equal(2, NewsCount("1"));

            // With no news left, DelTag reports success and the tag leaves the list.
            Assert.True(new DelTagBizLogic().Execute(new DelTagBizProcess { TagID = id }).Result);
            Assert.DoesNotContain(Tags(), t => t.TagID == id);
        }

        private static ListNewsForDisplayBizResultElement LatestNews(string tagId)
        {
            // Asks for the tag's newest item with SelectCount 1; FirstOrDefault gives null when
            // the tag has none, and int.Parse throws for a non-numeric id.
            return ((ListNewsForDisplayBizResult)new ListNewsForDisplayBizLogic().Execute(new ListNewsForDisplayBizProcess { TagID = int.Parse(tagId), SelectCount = 1 })).DataList.FirstOrDefault();
        }

        [Fact]
        public void ANewsItemIsAddedEditedAndDeleted()
        {
            new InsertNewsBizLogic().Execute(new InsertNewsBizProcess { NewsTitle = "Fair", NewsContent = "<p>Come & see</p>", NewsTag = "2", RegDatetime = "2026-07-01 10:00:00" });
            string id = LatestNews("2").NewsID;
            GetOneNewsBizResult news = (GetOneNewsBizResult)new GetOneNewsBizLogic().Execute(new GetOneNewsBizProcess { NewsID = id });
            // The title comes back as written while the content comes back HTML-encoded, and the
            // stored time string parses back to the same moment.
            Assert.Equal(new[] { "Fair", "&lt;p&gt;Come &amp; see&lt;/p&gt;", "2" }, new[] { news.NewsTitle, news.NewsContent, news.NewsTagId });
            Assert.Equal(new DateTime(2026, 7, 1, 10, 0, 0), DateTime.Parse(news.RegDatetime));

            // The update also moves the item to tag 1, where it is the newest until deleted.
            new UpdateNewsBizLogic().Execute(new UpdateNewsBizProcess { NewsID = id, NewsTitle = "Fair moved", NewsContent = "<p>Later</p>", NewsTagId = "1" });
            news = (GetOneNewsBizResult)new GetOneNewsBizLogic().Execute(new GetOneNewsBizProcess { NewsID = id });
            Assert.Equal(new[] { "Fair moved", "&lt;p&gt;Later&lt;/p&gt;", "1" }, new[] { news.NewsTitle, news.NewsContent, news.NewsTagId });

            new DeleteNewsBizLogic().Execute(new DeleteNewsBizProcess { NewsID = id });
            // Once the moved item is gone, Summer is tag 1's newest again, and an unknown id makes
            // GetOneNews report failure.
            Assert.Equal("Summer", LatestNews("1").NewsTitle);
            Assert.False(new GetOneNewsBizLogic().Execute(new GetOneNewsBizProcess { NewsID = "999" }).Result);
        }

        [Theory]
        [InlineData(2, "Opening")]
        public void TheTagListPagesNewestFirstAndCountsTheTagsNews(int page, string title)
        {
            // Worked case: tag 1 holds Summer and Opening, newest first, so with one item a page,
            // page 2 holds only Opening; the total and the tag name describe the whole tag, not
            // the page.
            ListNewsBizResult list = (ListNewsBizResult)new ListNewsBizLogic().Execute(new ListNewsBizProcess { TagID = 1, PageIndex = page, OnePageMaxItemsCount = 1 });
            Assert.Equal(title, ((ListNewsBizResultElement)Assert.Single(list.DataList)).NewsTitle);
            Assert.Equal(2, list.TotalPostCount);
            Assert.Equal("Events", list.TagName);
        }

        /// <summary>A page with a head, showing the controls the content's plugin calls become.</summary>
        private class HostPage : System.Web.UI.Page
        {
            /// <summary>
            /// Plugin call text turned into controls at OnInit, so it must be set before the page
            /// runs.
            /// </summary>
            public string Content;

            protected override void OnInit(EventArgs e)
            {
                base.OnInit(e);
                // The head goes in before the plugin controls; the block test expects exactly two
                // NewsLetter.css references in the rendered output.
                Controls.Add(new HtmlHead());
                foreach (Control control in new ContentConvertor().DynamicControl(Content))
                    Controls.Add(control);
            }
        }

        private static string Run(IHttpHandler page, string path)
        {
            // The path must contain a question mark: the part before is the request path, the part
            // after the query string, and without one the [1] index throws.
            TestRequest request = new TestRequest(path.Split('?')[0], null, null, path.Split('?')[1]);
            // The handler is set on the context before ProcessRequest so code that looks up the
            // running handler finds this page.
            request.Context.Handler = page;
            page.ProcessRequest(request.Context);
            // Flush pushes the buffered response into the request body, which is then read back as
            // UTF-8.
            request.Context.Response.Flush();
            return Encoding.UTF8.GetString(request.Body.ToArray());
        }

        [Fact]
        public void TheNewsBlockListsTheLatestNewsWithMoreAndTheFeedAndDocumentsShowTheirContent()
        {
            // Plugins are registered before the content is converted.
            CaInitialization.InitPlugin();
            // Two calls separated by a bar: the block for tag 1 shows one item, so Summer appears
            // and Opening does not, and Document(2) shows news 2 in full. PageId=4 from the query
            // string is carried into every link.
            string html = Run(new HostPage { Content = "++NewsLetter(1,1)++|++Document(2)++" }, "/Page.aspx?PageId=4");
            Assert.Contains("<div style='float: left'>Events</div>", html);
            Assert.Contains("<a href='NewsTag.aspx?NewsTagID=1&PageID=4'>More</a>", html);
            Assert.Contains("Rss2.0.aspx?PageID=4&Culture=en-US&Target=QuickPost&ID=1", html);
            // Each entry is its time, three non-breaking spaces and a link naming the news, its
            // tag and the page.
            Assert.Contains("2026年04月01日 10:00:00&nbsp;&nbsp;&nbsp;<a href='News.aspx?NewsID=4&NewsTagID=1&PageId=4'>Summer</a>", html);
            Assert.DoesNotContain("Opening", html);
            Assert.Contains("<h3><a href='News.aspx?NewsID=2&NewsTagID=2&PageId=4'>Sale</a></h3>", html);
            Assert.Contains("<div class=documentContent>Half price.</div>", html);
            Assert.Equal(2, html.Split(new[] { "NewsLetter.css" }, StringSplitOptions.None).Length - 1);
        }

        [Theory]
        [InlineData("4", "1", true)]
        [InlineData("4", "2", true)]
        [InlineData("4", "3", false)]
        [InlineData("1", "1", false)]
        public void TheFeedListsTheTagsNewsOnlyForAPageCarryingTheTag(string pageId, string tagId, bool served)
        {
            // Page 4 carries tags 1 and 2 but not 3, and page 1 does not carry tag 1, so only the
            // first two cases are served. A refusal may arrive wrapped in HttpUnhandledException
            // by page processing, so the inner exception is unwrapped before its ErrorType is
            // checked.
            Exception error = Record.Exception(() =>
            {
                string feed = Run(new WebApplication.Rss2_0(), "/Rss2.0.aspx?PageID=" + pageId + "&Culture=en-US&Target=QuickPost&ID=" + tagId);
                Assert.Contains(tagId == "1" ? "<title>Summer</title>" : "<title>Sale</title>", feed);
            });
            if (served)
                Assert.Null(error);
            else
                Assert.Equal(ErrorType.Page, ((SylarelException)(error is HttpUnhandledException ? error.InnerException : error)).ErrorType);
        }

        [Fact]
        public void TheTagPageShowsTheTagsNameAsTyped()
        {
            // Tag 1 is renamed to markup for this test only; the finally block restores Events,
            // which the list and block tests expect.
            new UpdateTagBizLogic().Execute(new UpdateTagBizProcess { TagID = "1", TagName = "Events & <i>more</i>" });
            try
            {
                Members.PageDriver page = Members.PageDriver.Of<WebApplication.Contents.NewsTag>(new TestRequest("/NewsTag.aspx", null, null, "NewsTagID=1&PageId=4"));
                // Handlers run in the page's order: the query string first, then the tag's news.
                page.Click("initQueryString").Click("InitTagsNews");
                // The label holds the encoded name, so the markup shows as text instead of
                // rendering.
                Assert.Equal("Events &amp; &lt;i&gt;more&lt;/i&gt;", page.Get<SYLAREL.Web.Controls.Label>("DisplayLabelTitle").Text);
            }
            finally
            {
                new UpdateTagBizLogic().Execute(new UpdateTagBizProcess { TagID = "1", TagName = "Events" });
            }
        }

        [Theory]
        [InlineData("4", "Summer fair.")]
        [InlineData("2", null)]
        public void TheNewsPageShowsAnArticleOnlyUnderItsOwnTag(string newsId, string content)
        {
            // News 4 belongs to tag 1 and shows its content; news 2 belongs to tag 2, so asking
            // for it under tag 1 raises Forbidden and leaves the label empty.
            Members.PageDriver page = Members.PageDriver.Of<WebApplication.Contents.News>(new TestRequest("/News.aspx", null, null, "NewsID=" + newsId + "&NewsTagID=1&PageId=4"));
            Exception error = Record.Exception(() => page.Click("initQueryString").Click("GetOneDetails"));
            // Casting null to ErrorType? lets both cases share one assertion: no error gives null.
            Assert.Equal(content == null ? ErrorType.Forbidden : (ErrorType?)null, (error as SylarelException)?.ErrorType);
            Assert.Equal(content ?? "", page.Get<SYLAREL.Web.Controls.Label>("LabelContent").Text);
        }

        [Fact]
        public void TheNewsPageShowsTheTitleAsTyped()
        {
            // The item is removed in finally so Summer stays tag 1's newest for the other tests.
            new InsertNewsBizLogic().Execute(new InsertNewsBizProcess { NewsTitle = "Q & A <b>day</b>", NewsContent = "x", NewsTag = "1", RegDatetime = "2026-08-01 10:00:00" });
            string id = LatestNews("1").NewsID;
            try
            {
                Members.PageDriver page = Members.PageDriver.Of<WebApplication.Contents.News>(new TestRequest("/News.aspx", null, null, "NewsID=" + id + "&NewsTagID=1&PageId=4"));
                page.Click("initQueryString").Click("GetOneDetails");
                Assert.Equal("Q &amp; A &lt;b&gt;day&lt;/b&gt;", page.Get<SYLAREL.Web.Controls.Label>("DisplayLabelTitle").Text);
            }
            finally
            {
                new DeleteNewsBizLogic().Execute(new DeleteNewsBizProcess { NewsID = id });
            }
        }
    }
}
