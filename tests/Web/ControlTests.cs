/*
 * Checks how the site's controls render and post back by running FormPage requests through
 * TestRequest.RunPage, with a build action that adds controls to the form. PostBack turns rendered
 * HTML into the next request: it lifts __VIEWSTATE and the checked boxes, optionally adds a
 * button, then reruns the same build as a POST. Values that only the first request sets in Load
 * must therefore come back through view state. GridPage binds its grid only on a GET, so the grid
 * tests see what view state alone restores.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using SYLAREL.Web.Controls;
using Xunit;

namespace Tests.Web
{
    /// <summary>The site's input and link controls as a page renders them and posts them back.</summary>
    public class ControlTests
    {
        [Fact]
        public void AnAnnotatedTextBoxKeepsWhatTheUserTyped()
        {
            TestRequest.FormPage page = TestRequest.RunPage(form =>
                form.Controls.Add(new TextBox { ID = "Box", Annotation = "Your name" }), "Box=Taro&__EVENTTARGET=");

            Assert.Contains("value=\"Taro\"", page.Html);
            // Once the box holds posted text, the gray annotation style is not expected.
            Assert.DoesNotContain("color:Gray", page.Html);
        }

        [Fact]
        public void ALinkButtonKeepsItsConfirmationOnAPostBack()
        {
            // The same build runs for the GET and the postback, so both requests have the same
            // control tree.
            Action<Control> build = form =>
            {
                LinkButton delete = new LinkButton { ID = "Delete", Text = "Delete" };
                form.Controls.Add(delete);
                // set on the first request only, as the pages set it in their Load
                form.Page.Load += (sender, e) =>
                {
                    // The message is set only on the GET, so finding it after the postback shows
                    // ConfirmMessage is restored from view state.
                    if (!form.Page.IsPostBack)
                        delete.ConfirmMessage = "Delete it?";
                };
            };

            string html = PostBack(build, TestRequest.RunPage(build).Html, "");
            // &#39; is the HTML-encoded single quote around the message inside the onclick
            // attribute.
            Assert.Contains("onclick=\"return confirm(&#39;Delete it?&#39;);\"", html);
        }

        [Fact]
        public void AnImageLinkWithoutAWidthShowsItsImageAtItsOwnSize()
        {
            string html = TestRequest.RunPage(form =>
                form.Controls.Add(new ImageHyperLink { NavigateUrl = "News.aspx", ImageUrl = "news.gif", Text = "News" })).Html;

            // No width means the img carries neither width nor height, so the browser uses the
            // image's own size.
            Assert.Contains("<a href=\"News.aspx\"><img src=\"news.gif\"/>News</a>", html);
        }

        [Fact]
        public void AnImageLinkResolvesApplicationRelativeUrls()
        {
            string html = TestRequest.RunPage(form =>
            {
                // what a page built from Default.aspx has
                form.Page.AppRelativeVirtualPath = "~/Default.aspx";
                form.Controls.Add(new ImageHyperLink { NavigateUrl = "~/Contents/News.aspx", ImageUrl = "~/Images/news.gif", Text = "News" });
            }).Html;

            // From ~/Default.aspx the ~/ URLs resolve relative to the page's folder:
            // ~/Contents/News.aspx becomes Contents/News.aspx.
            Assert.Contains("<a href=\"Contents/News.aspx\"><img src=\"Images/news.gif\"/>News</a>", html);
        }

        /// <summary>
        /// Adds nothing, so the grid tests see SylarelGridViewBase's own behaviour.
        /// </summary>
        private class Grid : SylarelGridViewBase
        {
        }

        [Fact]
        public void AGridKeepsOneSelectColumnOverPostBacks()
        {
            string html = TestRequest.RunPage(GridPage).Html;
            // Two postbacks without a button: the Select column must not be added again on either
            // one.
            html = PostBack(GridPage, PostBack(GridPage, html, ""), "");

            Assert.Single(Regex.Matches(html, ">Select</th>"));
            // One checkbox per bound row, two names giving two.
            Assert.Equal(2, Regex.Matches(html, "type=\"checkbox\"").Count);
        }

        [Fact]
        public void AGridsSelectAllAndCancelAllButtonsCheckAndClearEveryRow()
        {
            string html = PostBack(GridPage, TestRequest.RunPage(GridPage).Html, "Select All");
            // Counts boxes rendered checked; both rows are expected after Select All.
            Assert.Equal(2, Regex.Matches(html, "type=\"checkbox\" name=\"[^\"]*\" checked=\"checked\"").Count);

            // The checked boxes are posted along with Cancel All, and it must still clear both.
            html = PostBack(GridPage, html, "Cancel All");
            Assert.Equal(2, Regex.Matches(html, "type=\"checkbox\"").Count);
            Assert.DoesNotContain("checked=\"checked\"", html);
        }

        /// <summary>A grid of two names, bound in the page's Load on the first request, as the pages bind their lists.</summary>
        private static void GridPage(Control form)
        {
            // The table is rebuilt on every request, but bound only when the page is not a
            // postback.
            DataTable names = new DataTable();
            names.Columns.Add("Name");
            names.Rows.Add("Taro");
            names.Rows.Add("Hanako");
            Grid grid = new Grid { ID = "Grid1" };
            form.Controls.Add(grid);
            form.Page.Load += (sender, e) =>
            {
                if (!form.Page.IsPostBack)
                {
                    grid.DataSource = names;
                    grid.DataBind();
                }
            };
        }

        /// <summary>Posts a page back as a browser would, with the boxes that are checked, clicking the button of that text (none for "").</summary>
        private static string PostBack(Action<Control> build, string html, string button)
        {
            // View state is URL-encoded because it may contain '+', '/' or '='; the empty
            // __EVENTTARGET marks a postback that script did not start.
            string form = "__VIEWSTATE=" + HttpUtility.UrlEncode(Regex.Match(html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value) + "&__EVENTTARGET=";
            // Only boxes rendered checked are posted, as a browser leaves unchecked ones out; "on"
            // is a browser's value for a box that has none.
            foreach (Match box in Regex.Matches(html, "type=\"checkbox\" name=\"([^\"]*)\" checked=\"checked\""))
                form += "&" + HttpUtility.UrlEncode(box.Groups[1].Value) + "=on";
            // The button's name is found by its value attribute: "Select All" finds the name
            // beside value="Select All".
            if (button != "")
                form += "&" + HttpUtility.UrlEncode(Regex.Match(html, "name=\"([^\"]*)\" value=\"" + button + "\"").Groups[1].Value) + "=" + HttpUtility.UrlEncode(button);
            return TestRequest.RunPage(build, form).Html;
        }
    }
}
