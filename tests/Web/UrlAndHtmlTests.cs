/*
 * Tests covering URL checks, the culture taken from a request path, the markup and script several
 * controls render, and text sanitizing. Most tests run a FormPage through TestRequest.RunPage and
 * match the returned HTML; the URL tests set up a bare TestRequest so HttpContext.Current exists.
 * Postback cases repost the first response's __VIEWSTATE, so values set only on the first request
 * must come back through view state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using SYLAREL.Web;
using SYLAREL.Web.Controls;
using SYLAREL.Web.Util;
using Xunit;

namespace Tests.Web
{
    /// <summary>The request check Global.asax runs on every URL, the links and text the controls write, and the sanitizing of posted text.</summary>
    public class UrlAndHtmlTests
    {
        /// <summary>
        /// The only check is that UrlSecurityCheck does not throw, for URLs that include a doubled
        /// '?' and a percent-encoded query value.
        /// </summary>
        [Theory]
        // URLs the site makes itself must pass the check run at the start of every request.
        [InlineData("http://localhost/Contents/en-US/ShoppingCart.aspx?Action=add&Pid=3")]
        [InlineData("http://localhost/Admin/ProductManager.aspx?Action=select&Cid=2&TargetCulture=en-US")]
        [InlineData("http://localhost/VirDir/VerifyImage.ashx??")]
        [InlineData("http://localhost/Contents/NewsTag.aspx?TagName=%E3%83%8B%E3%83%A5%E3%83%BC%E3%82%B9")]
        public void TheSitesOwnUrlsPassTheSecurityCheck(string url)
        {
            // Sets HttpContext.Current before the check runs.
            new TestRequest("/Default.aspx");
            UrlUtility.UrlSecurityCheck(url);
        }

        [Fact]
        public void EachRequestHasTheCultureOfItsOwnUrl()
        {
            // Each TestRequest replaces HttpContext.Current, so the second assertion sees the
            // culture from the second path's first segment.
            new TestRequest("/fr-FR/Default.aspx");
            Assert.Equal("fr-FR", WebContext.Current.Culture);
            new TestRequest("/en-US/Default.aspx");
            Assert.Equal("en-US", WebContext.Current.Culture);
        }

        [Fact]
        public void ThePagerLinksTheNextBlockWhenItHoldsOnlyTheLastPage()
        {
            // Six items at one per page give six pages; the first block is expected to end at [5]
            // and to link the next block, which holds only page 6.
            string html = TestRequest.RunPage(form =>
                form.Controls.Add(new PageDivider { ID = "Pager", ItemCount = 6, OnePageMaxItemCount = 1 })).Html;

            Assert.Contains("[5]</a> <a href=\"http://127.0.0.1/Default.aspx?Page=6\"> ＞＞ </a>", html);
        }

        [Fact]
        public void AnImageOnAnotherSiteIsShownFromItsAddress()
        {
            string html = TestRequest.RunPage(form =>
            {
                // Images on another host are expected to keep their absolute address in src.
                form.Controls.Add(new ImageView { ID = "Photo", ImageUrl = "http://example.com/tea.png" });
                form.Controls.Add(new ImageCanClick { ID = "Button", ImageUrl = "http://example.com/tea.png" });
            }).Html;

            Assert.Matches("<img id=\"Photo\" src=\"http://example.com/tea.png\"", html);
            Assert.Matches("<input type=\"image\" name=\"Button\" id=\"Button\" src=\"http://example.com/tea.png\"", html);
        }

        [Fact]
        public void AnImageSizedByItsFileKeepsItsWidthOnAPostback()
        {
            // A 100×50 PNG in a temporary file gives the controls an image whose width can be
            // read.
            string file = Path.GetTempFileName();
            using (Bitmap cup = new Bitmap(100, 50))
                cup.Save(file, ImageFormat.Png);
            Action<Control> build = form =>
            {
                ImageCanClick button = new ImageCanClick { ID = "Button" };
                ImageView photo = new ImageView { ID = "Photo" };
                // set as a page sets it when it is first shown
                button.Load += (sender, e) => { if (!button.Page.IsPostBack) button.PhysicsPath = file; };
                photo.Load += (sender, e) => { if (!photo.Page.IsPostBack) photo.PhysicsPath = file; };
                form.Controls.Add(button);
                form.Controls.Add(photo);
            };

            string html = TestRequest.RunPage(build).Html;
            string viewState = Regex.Match(html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
            // The postback carries only the view state, with no button clicked.
            html = TestRequest.RunPage(build, "__VIEWSTATE=" + HttpUtility.UrlEncode(viewState) + "&__EVENTTARGET=").Html;
            File.Delete(file);

            // 100px is the bitmap's width, expected on both controls after the postback.
            Assert.Matches("<input type=\"image\" [^>]*id=\"Button\"[^>]*style=\"width:100px;\"", html);
            Assert.Matches("<img id=\"Photo\"[^>]*style=\"width:100px;\"", html);
        }

        [Fact]
        public void ALinkedDropDownsRowWithAQuoteStaysInsideItsScriptString()
        {
            string html = TestRequest.RunPage(form =>
            {
                DataTable sizes = new DataTable();
                sizes.Columns.Add("Id");
                sizes.Columns.Add("Name");
                sizes.Columns.Add("Kind");
                // The Name value holds a double quote, which must be escaped in the generated
                // script.
                sizes.Rows.Add("1", "14\" screen", "TV");
                DropDownList kinds = new DropDownList { ID = "Kinds", DataSource = sizes, DataValueField = "Id", DataTextField = "Name" };
                DropDownList items = new DropDownList { ID = "Items", DataSource = sizes, DataValueField = "Id", DataTextField = "Name" };
                form.Controls.Add(kinds);
                form.Controls.Add(items);
                ReamMoveDropDownList linked = new ReamMoveDropDownList();
                // Links the Items list to the Kinds list through their Kind columns, then writes
                // the script below.
                linked.RegisterObjectPrepare(kinds, "Kind", items, "Kind", false);
                linked.RegisterObjectComplete();
            }).Html;

            // The expected text is new Array("1","14\" screen","TV"), with the quote
            // backslash-escaped inside its script string.
            Assert.Contains("ArrayItems[countItems++] = new Array(\"1\",\"14\\\" screen\",\"TV\");", html);
        }

        [Fact]
        public void AnItemOfTheTwoListBoxesIsShownAsTextInItsOption()
        {
            // The collection initializer adds one item with text "Tom & <b>Jerry</b>" and value
            // tom"s.
            string html = TestRequest.RunPage(form =>
                form.Controls.Add(new MoveTwoListBox { ID = "Members", Items = { { "Tom & <b>Jerry</b>", "tom\"s" } } })).Html;

            // The text is HTML-encoded, so no markup survives, and the value's quote becomes
            // &quot;.
            Assert.Contains("<option value=\"tom&quot;s\">Tom &amp; &lt;b&gt;Jerry&lt;/b&gt;</option>", html);
        }

        [Fact]
        public void TheMoveListBoxWritesTheListsAndFieldItsButtonsUse()
        {
            // A MoveListBox with nothing set, so only its fixed markup is checked.
            string html = TestRequest.RunPage(form => form.Controls.Add(new MoveListBox { ID = "Districts" })).Html;

            Assert.Matches("<input type='hidden' id='HidDistrictId' [^>]*/>", html);
            Assert.Matches("<select id='listNewEmp' [^>]*>\\s*</select>", html);
            Assert.Matches("<select id='listright' [^>]*>(\\s*<option>\\d</option>)+\\s*</select>", html);
            // The buttons' scripts name the ids HidDistrictId, listNewEmp and listright, so those
            // ids must match the rendered elements.
            Assert.Contains("onclick = \"add('listNewEmp','listright','HidDistrictId')\"", html);
            Assert.Contains("onclick = \"move('listright')\"", html);
        }

        [Fact]
        public void PostedTextIsSanitizedSoNoMarkupSurvives()
        {
            // Tags are HTML-encoded, \r\n becomes <br> and the space becomes &nbsp;.
            Assert.Equal("&lt;script&gt;alert('x')&lt;/script&gt;<br>See&nbsp;you",
                HtmlSanitize.Sanitize("<script>alert('x')</script>\r\nSee you"));
            // Null gives an empty string rather than an exception.
            Assert.Equal("", HtmlSanitize.Sanitize(null));
        }
    }
}
