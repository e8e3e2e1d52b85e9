/*
 * Posts a page holding only a ThreadPoolButton or a ThreadButton, which the field Start=Start
 * names as the poster. Each test records any exception thrown during the page run and asserts that
 * none was thrown and that Click still ran, even though the button has no work.
 */
using System;
using SYLAREL.Web.Controls;
using Xunit;

namespace Tests.Web
{
    /// <summary>The buttons that start work off the request, clicked in a posted page.</summary>
    public class ThreadButtonTests
    {
        [Fact]
        public void APoolButtonWithoutWorkIsClickedWithoutError()
        {
            bool clicked = false;
            // Record.Exception catches anything thrown while the page is processed, including
            // during the Click handler.
            Exception error = Record.Exception(() => TestRequest.RunPage(form =>
            {
                ThreadPoolButton start = new ThreadPoolButton { ID = "Start", Text = "Start" };
                start.Click += (sender, e) => clicked = true;
                form.Controls.Add(start);
            }, "Start=Start&__EVENTTARGET="));

            Assert.Null(error);
            Assert.True(clicked);
        }

        [Fact]
        public void AThreadButtonWithoutWorkIsClickedWithoutError()
        {
            bool clicked = false;
            Exception error = Record.Exception(() => TestRequest.RunPage(form =>
            {
                ThreadButton start = new ThreadButton { ID = "Start", Text = "Start" };
                start.Click += (sender, e) => clicked = true;
                form.Controls.Add(start);
            }, "Start=Start&__EVENTTARGET="));

            Assert.Null(error);
            Assert.True(clicked);
        }
    }
}
