/*
 * Adds a SelectCulture inside a test page's form, runs the page once to check the rendered
 * options, then runs it again with a post for the inner drop-down and reads the chosen value.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using PriteRex.Controls;
using Tests.Web;
using Xunit;

namespace Tests.Settings
{
    /// <summary>The advanced settings' page language chooser, filled in Init as HighlevelSetting fills it.</summary>
    public class SelectCultureTests
    {
        [Fact]
        public void ItListsTheCulturesByTheirNamesAndGivesBackThePostedOne()
        {
            SelectCulture chooser = null;
            Action<Control> build = form =>
            {
                chooser = new SelectCulture { ID = "SelectCulturePageCulture" };
                form.Controls.Add(chooser);
                chooser.ArrayListDataSource = new List<string> { "en-US", "ja-JP" };
            };

            string html = TestRequest.RunPage(build).Html;
            Assert.Contains("<option value=\"en-US\">English (United States)</option>", html);
            Assert.Contains("<option value=\"ja-JP\">日本語 (日本)</option>", html);

            // The key is the chooser's ID, a URL-escaped '$' and its inner DropDownListCulture;
            // __EVENTTARGET, though empty, makes the request a postback.
            TestRequest.RunPage(build, "SelectCulturePageCulture%24DropDownListCulture=ja-JP&__EVENTTARGET=");
            // The second run's build assigned a new chooser, so this reads the posted instance.
            Assert.Equal("ja-JP", chooser.SelectedValue);
        }
    }
}
