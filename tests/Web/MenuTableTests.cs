/*
 * Tests MenuTable by building it as the pages do. InitTable picks the layout, TurnBackNumber sets
 * the cells per row and RowCount the rows the table may hold. AddContex and AddControl then place
 * text or controls in order, and Flush writes them into Rows. GetCellControl reads a placed
 * control back by row and column. Each test follows that order: init, settings, adds, Flush.
 */
using System.IO;
using System.Linq;
using System.Web.UI;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using Xunit;

namespace Tests.Web
{
    /// <summary>MenuTable laid out as the pages lay it out: items fill rows of TurnBackNumber cells.</summary>
    public class MenuTableTests
    {
        /// <summary>
        /// Traced: VerticalRow, 10 to a row, 25 items gives RowCount 25/10+1 = 3, and the last
        /// item, 24, is expected at row 2, column 24%10 = 4.
        /// </summary>
        [Theory]
        // Language links, ten to a row, RowCount = languages / 10 + 1 (page footer, product info, side area...).
        [InlineData(MenuTableDisplayType.VerticalRow, 10, 25, 3)]
        [InlineData(MenuTableDisplayType.Horizontal, 10, 20, 2)]
        [InlineData(MenuTableDisplayType.Ndisplay, 10, 3, 1)]
        // One item to a row (forum thread, questionnaire analysis).
        [InlineData(MenuTableDisplayType.TextLeft, 1, 4, 4)]
        public void ItemsFillRowsOfTurnBackNumberCells(MenuTableDisplayType layout, int turnBack, int items, int rows)
        {
            MenuTable table = new MenuTable();
            table.InitTable(layout);
            table.TurnBackNumber = turnBack;
            // Integer division leaves a spare row when items fill rows exactly: 20/10+1 = 3,
            // though only 2 rows are expected.
            table.RowCount = items / turnBack + 1;
            for (int i = 0; i < items; i++)
                table.AddControl(new HyperLink { Text = "item" + i, NavigateUrl = "Page.aspx?ID=" + i });
            table.Flush();

            Assert.Equal(rows, table.Rows.Count);
            // The test expects a partly filled last row to have turnBack cells too: with 25 items,
            // row 2 holds 5 items in 10 cells.
            Assert.All(table.Rows.Cast<System.Web.UI.WebControls.TableRow>(), row => Assert.Equal(turnBack, row.Cells.Count));
            // The last item's cell is row rows-1, column (items-1) % turnBack.
            Assert.Equal("item" + (items - 1), ((HyperLink)table.GetCellControl(rows - 1, (items - 1) % turnBack)).Text);
        }

        [Fact]
        public void AnAdminListHasItsCaptionRowThenOneRowPerItemWithAConfirmedDeleteButton()
        {
            MenuTable table = new MenuTable();
            table.InitTable();
            // Two item rows plus the caption row.
            table.RowCount = 2 + 1;
            table.TurnBackNumber = 4;
            foreach (string caption in new[] { "Name", "Code", "Edit", "Delete" })
                table.AddContex(caption);
            foreach (string kind in new[] { "Books", "Music" })
            {
                table.AddControl(new Label { Text = kind });
                table.AddControl(new Label { Text = "++Production(" + kind + ")++" });
                table.AddControl(new ValidatorButton { Text = "Edit" });
                table.AddControl(new ValidatorButton { Text = "Delete", ConfirmMessage = "Delete 'it'?" });
            }
            table.Flush();

            Assert.Equal(3, table.Rows.Count);
            Assert.Equal("Name", table.Rows[0].Cells[0].Text);
            // Row 2 is the second kind's row, since row 0 holds the captions.
            Assert.Equal("Music", ((Label)table.GetCellControl(2, 0)).Text);
            StringWriter html = new StringWriter();
            table.GetCellControl(2, 3).RenderControl(new HtmlTextWriter(html));
            Assert.Contains("onclick=\"if (!confirm(&#39;Delete \\u0027it\\u0027?&#39;)) return false;", html.ToString());
        }

        [Fact]
        public void EachCellTakesTheTablesTextAlignment()
        {
            MenuTable table = new MenuTable();
            table.InitTable();
            table.TurnBackNumber = 2;
            // Alignment is set before any item is added, and the test expects both the text cell
            // and the control cell of row 0 to take it.
            table.TextHorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            table.AddContex("Name");
            table.AddControl(new Label { Text = "Books" });
            table.Flush();

            Assert.All(table.Rows[0].Cells.Cast<System.Web.UI.WebControls.TableCell>(),
                cell => Assert.Equal(System.Web.UI.WebControls.HorizontalAlign.Center, cell.HorizontalAlign));
        }

        [Fact]
        public void MoreItemsThanRowsIsRefused()
        {
            // The culture list sets no RowCount, so it holds the default ten rows of two cells.
            new TestRequest("/Admin/Settings/CultureManagement.aspx");
            // With RowCount left at its default, ten rows of two cells hold 20 items, so a 21st is
            // refused.
            MenuTable table = new MenuTable();
            table.InitTable(MenuTableDisplayType.Turn);
            table.TurnBackNumber = 2;
            for (int i = 0; i < 20; i++)
                table.AddContex("culture" + i);
            SylarelException error = Assert.Throws<SylarelException>(() => table.AddContex("one too many"));
            // The exact exception message is part of what is checked.
            Assert.Equal("The table has more items than its rows can hold.", error.Message);
        }
    }
}
