/*
 * Exercises the public site's shell on the shared database: the top page and single pages, the
 * page menu's HTML, the culture in the address, and the top page's language script and redirect.
 * It also covers inline plugin expansion and the Global class's site gate and error routing. The
 * constructor reloads the supported cultures before each test. Several helpers reach non-public
 * members by reflection. Application builds a Global bound to a TestRequest's context and invokes
 * one of its handlers. StartupScript reads the script a page registered, and EchoPlugin is a
 * minimal inline plugin matching Echo(...) calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.UI;
using PriteRex;
using PriteRex.Logic.Page;
using PriteRex.Menu;
using PriteRex.Plugin;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using Tests.Members;
using Tests.Web;
using Xunit;

namespace Tests.Site
{
    /// <summary>The public shell: top page, pages by id, the page menu, cultures, the site gate and error routing.</summary>
    [Collection("Database")]
    public class SiteShellTests
    {
        public SiteShellTests()
        {
            // xUnit makes a new instance per test, so the supported culture list is loaded again
            // before each one.
            SupportCulture.Init();
        }

        [Fact]
        public void TheTopPageIsTheFirstEnabledPageWithoutParentOfTheCulture()
        {
            BizResult top = new GetTopPageBizLogic().Execute(new GetTopPageBizProcess { Culture = "en-US" });
            // Page 1 is the en-US top page; ja-JP has none, so its Result is false.
            Assert.Equal(1, Convert.ToInt32(top.ResultData));
            Assert.False(new GetTopPageBizLogic().Execute(new GetTopPageBizProcess { Culture = "ja-JP" }).Result);
        }

        [Theory]
        [InlineData("2", "Enable", "About us")]
        [InlineData("3", "Cancel", "Old news")]
        [InlineData("99", null, null)]
        public void APageIsReadByIdWithItsStatusAndAnUnknownIdGivesNone(string id, string status, string title)
        {
            // An unknown id gives a null result, which the asserts read as a null status and
            // title.
            GetSinglePageBizResult page = (GetSinglePageBizResult)new GetSinglePageBizLogic().Execute(new GetSinglePageBizProcess { ID = id });
            Assert.Equal(status, page == null ? null : page.Status);
            Assert.Equal(title, page == null ? null : page.DisplayText);
        }

        [Fact]
        public void TheMenuShowsTheEnabledMenuPagesAndThePathToTheCurrentOne()
        {
            new TestRequest("/Page.aspx");
            // Init loads the menu pages before Navigation renders with page 2 as the current one.
            PageInfoMenu.Init();
            string menu = PageInfoMenu.Navigation(2);
            Assert.Contains("<li><a href=\"Page.aspx?PageID=1\">Home</a></li>", menu);
            // The current page gets class Current, the cancelled page 3 is left out, and the trail
            // after the list names the current page.
            Assert.Contains("<li class=\"Current\"><a href=\"Page.aspx?PageID=2\">About us</a></li>", menu);
            Assert.DoesNotContain("Old news", menu);
            Assert.EndsWith("<div class=\"PageNavi\"><span>About us</span></div>", menu);
        }

        [Theory]
        [InlineData("/en-US/Page.aspx", "en-US")]
        [InlineData("/ja-jp/Default.aspx", "ja-JP")]
        [InlineData("/Page.aspx", "")]
        [InlineData("/fr-FR/Page.aspx", "")]
        public void TheCultureIsTakenFromTheAddressWhenTheSiteSupportsIt(string path, string culture)
        {
            new TestRequest(path);
            // The first path segment counts only when supported, matched without case, so ja-jp
            // gives ja-JP; otherwise the answer is empty.
            Assert.Equal(culture, SupportCulture.GetCultureFromUrl());
        }

        [Fact]
        public void TheTopAddressWithoutACultureSendsTheLanguageScriptAndACulturesGoesToItsTopPage()
        {
            TestRequest request = new TestRequest("/Default.aspx");
            PageDriver page = PageDriver.Of<WebApplication.Contents.Default>(request).Click("Page_Init").Click("Page_Load");
            // With no culture in the path the page does not redirect; it registers the language
            // script instead.
            Assert.Null(request.Context.Response.RedirectLocation);
            // a Japanese browser goes to ja-JP's folder, any other to the default culture's
            string script = StartupScript((Page)typeof(PageDriver).GetField("page_", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page));
            // CRLF is normalised so the match holds with either line ending.
            Assert.Contains("case 'ja':\n                        document.location.href = 'ja-JP/Default.aspx';", script.Replace("\r\n", "\n"));
            Assert.Contains("default:\n                        document.location.href = 'en-US/Default.aspx';", script.Replace("\r\n", "\n"));

            request = new TestRequest("/en-US/Default.aspx");
            PageDriver.Of<WebApplication.Contents.Default>(request).Click("Page_Init").Click("Page_Load");
            // Under a culture folder the page redirects to that culture's top page, page 1.
            Assert.Equal("/en-US/Page.aspx?PageID=1", request.Context.Response.RedirectLocation);
        }

        /// <summary>The script the page registered to run as it loads (Mono's field).</summary>
        private static string StartupScript(Page page)
        {
            object entry = typeof(ClientScriptManager).GetField("startupScriptBlocks", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page.ClientScript);
            // entry is null when the page registered no startup script.
            return entry == null ? null : (string)entry.GetType().GetField("Script").GetValue(entry);
        }

        [Fact]
        public void PluginCallsInContentBecomeThePluginsControlsAndUnknownCallsStayAsText()
        {
            // A Page is set as handler before converting, and EchoPlugin asserts that its
            // PageInstance is set.
            new TestRequest("/Page.aspx").Context.Handler = new System.Web.UI.Page();
            // The plugin is added to the shared context, so finally removes it even when an assert
            // fails.
            CaContext.Current.PluginList.Add(typeof(EchoPlugin));
            try
            {
                ContentConvertor convertor = new ContentConvertor();
                // Content is split at '++'; the trailing separator leaves an empty last target.
                Assert.Equal(new List<string> { "a", "Echo(1, 2)", "b", "Unknown(3)", "" }, convertor.GetTargets("a++Echo(1, 2)++b++Unknown(3)++"));

                StringBuilder html = new StringBuilder();
                foreach (Control control in convertor.DynamicControl("a++Echo(1, 2)++b++Unknown(3)++"))
                    html.Append(((LiteralControl)control).Text);
                // Echo's arguments arrive split at the comma as "1" and " 2", then joined with
                // '|'. Unknown(3) matches no plugin and is written back with its '++' marks.
                Assert.Equal("a[1| 2]b++Unknown(3)++", html.ToString());
            }
            finally
            {
                CaContext.Current.PluginList.Remove(typeof(EchoPlugin));
            }
        }

        private class EchoPlugin : ContentPluginBase, IContentInlinePlugin
        {
            /// <summary>
            /// ^ and $ make the pattern match only a whole target; the middle group holds the
            /// arguments.
            /// </summary>
            public string RegionString { get { return @"^(Echo\()(.*)(\))$"; } }

            public List<Control> ConvertControls(params string[] param)
            {
                Assert.NotNull(PageInstance);
                return new List<Control> { new LiteralControl("[" + string.Join("|", param) + "]") };
            }
        }

        [Theory]
        [InlineData("/Contents/Page.aspx?PageID=1", true)]
        [InlineData("/Admin/AdminPage.aspx", false)]
        [InlineData("/App_Themes/Default/default.css", false)]
        public void WhileTheSiteIsClosedPublicPagesAnswerOnlyTheClosedMessage(string path, bool closed)
        {
            // Application_BeginRequest takes sender and args, so Application passes the
            // application and EventArgs.Empty.
            TestRequest request = Application(path, "Application_BeginRequest", EventArgs.Empty);
            // Only public content gets the closed message; admin pages and theme files pass with
            // an empty body.
            Assert.Equal(closed ? "This site is closed at the moment. Please come back later." : "", Body(request));
        }

        [Theory]
        [InlineData("operation", "/Common/ErrorPage/OperationError.aspx?culture=en-US&message=Bad%3a+id")]
        [InlineData("missing", "/Common/ErrorPage/404.aspx?culture=")]
        [InlineData("other", "/Common/ErrorPage/SystemError.aspx")]
        public void ErrorsAreSentToTheirErrorPages(string error, string location)
        {
            // An operation error carries its message and culture into the query, a 404 goes to
            // 404.aspx with an empty culture, and anything else goes to SystemError.aspx.
            Exception exception = error == "operation" ? new SylarelException("Bad: id") { ErrorType = ErrorType.OperationError, Culture = "en-US" }
                : error == "missing" ? (Exception)new HttpException(404, "missing")
                : new InvalidOperationException("boom");
            TestRequest request = Application("/Contents/Nope.aspx", "ErrorOperation", exception);
            // The redirect is read from the sent Location header, which Application's Flush wrote
            // out.
            Assert.Equal(location, request.Headers["Location"]);
        }

        /// <summary>Calls a method of the site's Global for one request, as the application would.</summary>
        private static TestRequest Application(string path, string method, object argument)
        {
            TestRequest request = new TestRequest(path);
            // Mono lets an application reach its Request and Response only once its start has run.
            Type factory = typeof(HttpApplication).Assembly.GetType("System.Web.HttpApplicationFactory");
            // The factory singleton's app_start_needed is cleared, so the start counts as already
            // run.
            factory.GetField("app_start_needed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(factory.GetField("theFactory", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), false);
            HttpApplication application = new WebApplication.Global();
            // The application is not created by the runtime, so its private context field is set
            // directly.
            typeof(HttpApplication).GetField("context", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(application, request.Context);
            request.Context.ApplicationInstance = application;
            MethodInfo call = typeof(WebApplication.Global).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            // Handlers with two parameters get the application and the argument as sender and
            // args; the others get just the argument.
            call.Invoke(application, call.GetParameters().Length == 2 ? new[] { application, argument } : new[] { argument });
            request.Context.Response.Flush();
            return request;
        }

        private static string Body(TestRequest request)
        {
            // The captured body bytes are decoded as UTF-8.
            return Encoding.UTF8.GetString(request.Body.ToArray());
        }
    }
}
