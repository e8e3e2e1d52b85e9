/*
 * Builds an HTML table from text items or controls added one at a time. In row layout, items are
 * buffered in an array of RowCount rows. A new row starts after every TurnBackNumber items, and
 * rows reach the table only when Flush pads the last one and appends them. In column layout, each
 * item becomes its own one-cell row at once. Display settings live in view state under keys
 * prefixed with the control ID, but the buffer and the row and item cursors last only for the
 * current request, so InitTable, or setting RowCount, must come before the first row-layout add.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.Core;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// 输出表/导航 服务器控件
    /// </summary>
    public abstract class SylarelTableBase : Table, IWebControl, SYLAREL.UI.ISylarelControl
    {
        #region Declarations

        /// <summary>
        /// Buffer length used when RowCount has never been set; with TurnBackNumber 3 it holds at
        /// most 30 buffered items.
        /// </summary>
        private const int DEFULAT_ROW_COUNT = 10;
        /// <summary>
        /// Row buffer filled by the row-layout adds and moved into Rows by Flush; it is null until
        /// InitTable or the RowCount setter allocates it, and it is not kept in view state.
        /// </summary>
        private TableRow[] contextRow_ = null;
        /// <summary>
        /// These backing fields answer the property getters only while view state holds no entry
        /// for them.
        /// </summary>
        private HorizontalAlign textHorizontalAlign_ = HorizontalAlign.Left;
        private MenuTableDisplayType displayMode_ = MenuTableDisplayType.RowDisplay;
        private int turnBackNumber_ = 0;
        /// <summary>
        /// Index of the buffered row that receives the next cell; it only grows, and once it
        /// reaches RowCount the row-layout adds fail with E0020.
        /// </summary>
        private int rowIndex_ = 0;
        private int rowCount_ = DEFULAT_ROW_COUNT;
        /// <summary>
        /// Items placed in the current row since the last wrap. Both add paths raise it after every
        /// item, and the row paths reset it to 0 when it equals TurnBackNumber.
        /// </summary>
        private int itemIndex_ = 0;
        /// <summary>
        /// View state key formats filled with the control ID, so a table with ID MenuTable stores
        /// its wrap count under MenuTableTurnBackNumber; after an ID change the getters no longer
        /// find the stored value and fall back to the fields.
        /// </summary>
        private const string TurnBackNumberViewName = "{0}TurnBackNumber";
        private const string DisplayModeViewName = "{0}DisplayMode";
        private const string TextHorizontalAlignViewName = "{0}TextHorizontalAlign";
        private const string RowCountViewName = "{0}RowCount";

        #endregion
        [Description("追加する項目で何個目に折り返すで再表示するかを設定・取得する")]
        [Browsable(true)]
        [Category("Sylarel")]
        public MenuTableDisplayType DisplayMode
        {
            get
            {
                // A missing entry means the property was never set, so the field default
                // RowDisplay is returned.
                object value = this.ViewState[string.Format(DisplayModeViewName, this.ID)];
                return (value == null) ? displayMode_ : (MenuTableDisplayType)value;
            }
            set
            {
                // Field and view state are written together, so the value holds on this request
                // and after a postback.
                displayMode_ = value;

                this.ViewState[string.Format(DisplayModeViewName, this.ID)] = displayMode_;
            }
        }
        /// <summary>
        /// 追加する項目で何個目に折り返すで再表示するかを設定・取得する
        /// </summary>
        [Browsable(true)]
        [Category("Sylarel")]
        [Description("追加する項目で何個目に折り返すで再表示するかを設定・取得する")]
        public int TurnBackNumber
        {
            get
            {
                object value = this.ViewState[string.Format(TurnBackNumberViewName, this.ID)];

                // Convert.ToInt32 unboxes the stored value; the default 0 is the value that,
                // outside RowDisplay mode, selects column layout.
                return (value == null) ? turnBackNumber_ : Convert.ToInt32(value);
            }

            set
            {
                turnBackNumber_ = value;

                this.ViewState[string.Format(TurnBackNumberViewName, this.ID)] = turnBackNumber_;
            }
        }
        [Browsable(false)]
        public int RowCount
        {
            get
            {
                object value = this.ViewState[string.Format(RowCountViewName, this.ID)];

                return (value == null) ? rowCount_ : Convert.ToInt32(value);
            }
            set
            {
                rowCount_ = value;

                this.ViewState[string.Format(RowCountViewName, this.ID)] = rowCount_;

                // Setting RowCount replaces the buffer with a new empty one, dropping rows
                // buffered but not flushed; rowIndex_ and itemIndex_ are not reset.
                contextRow_ = new TableRow[rowCount_];
            }
        }
        /// <summary>
        /// 文字列の位置
        /// </summary>
        [Browsable(true)]
        [Description("文字列の位置")]
        [Category("Sylarel")]
        public HorizontalAlign TextHorizontalAlign
        {
            get
            {
                object value = this.ViewState[string.Format(TextHorizontalAlignViewName, this.ID)];

                return (value == null) ? textHorizontalAlign_ : (HorizontalAlign)value;
            }

            set
            {
                textHorizontalAlign_ = value;

                this.ViewState[string.Format(TextHorizontalAlignViewName, this.ID)] = textHorizontalAlign_;
            }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public SylarelTableBase()
        { }

        /// <summary>
        /// 今の表示方式のまま初期化する
        /// </summary>
        public void InitTable()
        {
            // Reuses the display mode already in force, read from view state when present.
            InitTable(DisplayMode);
        }

        /// <summary>
        /// 初始化連乱变量
        /// </summary>
        /// <param name="displayMode"></param>
        public void InitTable(MenuTableDisplayType displayMode)
        {
            // Assigning through the property also writes the mode into view state.
            DisplayMode = displayMode;

            // Allocates an empty buffer of RowCount rows; rows already in the table stay, and
            // rowIndex_ and itemIndex_ keep their values.
            contextRow_ = new TableRow[RowCount];
        }
        /// <summary>
        /// 更新
        /// </summary>
        public void Flush()
        {
            // Nothing is moved unless the current buffered row exists and has at least one cell,
            // so a Flush before any row-layout add appends no rows.
            if (contextRow_[rowIndex_] != null && contextRow_[rowIndex_].Cells.Count > 0)
            {
                // Rows 0 to rowIndex_ are appended in order; only the last one can be short,
                // because a wrap happens only after TurnBackNumber items.
                for (int i = 0; i <= rowIndex_; i++)
                {
                    if (i == rowIndex_)
                    {
                        // Only the last row is padded. With TurnBackNumber 3 and seven items, row
                        // 2 holds one cell and gets two empty ones; a row at or above
                        // TurnBackNumber gives zero or a negative count and gets none.
                        int tempNumber = TurnBackNumber - contextRow_[i].Cells.Count;

                        for (int j = 0; j < tempNumber; j++)
                        {
                            TableCell cell = new TableCell();

                            cell.Text = "";

                            contextRow_[i].Cells.Add(cell);
                        }
                    }
                    // The cursors and buffer are left unchanged, so a later Flush starts again
                    // from row 0.
                    this.Rows.Add(contextRow_[i]);
                }
            }
        }

        public System.Web.UI.Control GetCellControl(int rowIndex, int colIndex)
        {
            // Defaults to the first control in the cell.
            return GetCellControl(rowIndex, colIndex, 0);
        }
        /// <summary>
        /// テーブルセル中コントロール獲得
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="colIndex">列インデックス</param>
        /// <param name="controlIndex">複数のコントロールがあるセル</param>
        /// <returns></returns>
        public System.Web.UI.Control GetCellControl(int rowIndex, int colIndex, int controlIndex)
        {
            // Reads Rows, not the buffer, so row-layout items are reachable only after Flush; an
            // index past any of the three collections makes that collection throw.
            return Rows[rowIndex].Cells[colIndex].Controls[controlIndex];
        }

        /// <summary>
        /// 項目を追加する
        /// </summary>
        /// <param name="content"></param>
        public void AddContex(string content)
        {
            // An empty string gives the cell an empty CssClass.
            AddContex(content, "");
        }

        public void AddContex(string content, string styleClass)
        {
            // Row layout is used in RowDisplay mode or whenever TurnBackNumber is non-zero; column
            // layout is chosen only for another mode with TurnBackNumber 0.
            if (DisplayMode == MenuTableDisplayType.RowDisplay || TurnBackNumber != 0)
            {
                AddContextRow(content, styleClass);
            }
            else
            {
                AddContextColumn(content, styleClass);
            }
            // Counted after the add in both layouts; in row layout this count is what lets a later
            // call detect a full row and wrap.
            itemIndex_++;
        }

        private void AddContextRow(string content, string styleClass)
        {
            // A null buffer means neither InitTable nor the RowCount setter has run on this
            // request, reported as E0021.
            if (contextRow_ == null)
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0021));

            // Creates row 0 on the first add; later adds find the row already made.
            if (contextRow_[rowIndex_] == null)
            {
                contextRow_[rowIndex_] = new TableRow();
            }
            try
            {
                // The wrap check comes before the item is placed. With TurnBackNumber 3, calls
                // four and seven move to rows 1 and 2, and itemIndex_ restarts at 0, then the
                // caller raises it to 1.
                if (itemIndex_ == TurnBackNumber)
                {
                    rowIndex_++;

                    // Once rowIndex_ reaches RowCount this store throws IndexOutOfRangeException,
                    // turned into E0020 below; with RowCount 10 and TurnBackNumber 3 the 31st item
                    // fails.
                    contextRow_[rowIndex_] = new TableRow();

                    itemIndex_ = 0;
                }
                TableCell cell = new TableCell();

                cell.CssClass = styleClass;

                // Only the five named alignments pass through; any other value, such as an integer
                // cast to HorizontalAlign, falls back to NotSet.
                if (TextHorizontalAlign == HorizontalAlign.Center ||
                    TextHorizontalAlign == HorizontalAlign.Justify ||
                    TextHorizontalAlign == HorizontalAlign.Left ||
                    TextHorizontalAlign == HorizontalAlign.NotSet ||
                    TextHorizontalAlign == HorizontalAlign.Right)
                {
                    cell.HorizontalAlign = TextHorizontalAlign;
                }
                else
                {
                    cell.HorizontalAlign = HorizontalAlign.NotSet;
                }
                cell.Text = content;
                // The cell stays in the buffer and is not in Rows until Flush.
                contextRow_[rowIndex_].Cells.Add(cell);
            }
            catch (IndexOutOfRangeException)
            {
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0020));
            }
        }

        private void AddContextColumn(string content, string styleClass)
        {
            // Column layout goes straight into Rows without the buffer, so it needs no InitTable
            // and Flush does not touch it; alignment is copied without the check the row path
            // makes.
            TableRow row = new TableRow();

            TableCell cell = new TableCell();

            cell.CssClass = styleClass;

            cell.HorizontalAlign = TextHorizontalAlign;

            cell.Text = content;

            row.Cells.Add(cell);

            Rows.Add(row);
        }

        /// <summary>
        /// メニューエリアにアイテムを追加する
        /// </summary>
        /// <param name="control"></param>
        public void AddControl(System.Web.UI.Control control)
        {
            AddControl(control, "");
        }

        /// <summary>
        /// 指定したcssクラス名の付いたコントロールをメニューエリアへ追加する
        /// </summary>
        /// <param name="control">追加するコントロール</param>
        /// <param name="styleClass">cssクラス名</param>
        public void AddControl(System.Web.UI.Control control, string styleClass)
        {
            // Same layout choice as AddContex, and itemIndex_ is shared, so text items and control
            // items count toward the same wrap.
            if (DisplayMode == MenuTableDisplayType.RowDisplay || TurnBackNumber != 0)
            {
                AddControlRow(control, styleClass);
            }
            else
            {
                AddControlColumn(control, styleClass);
            }
            itemIndex_++;
        }

        /// <summary>
        /// Control counterpart of AddContextRow, with the same buffer, wrap and error rules; the
        /// control becomes the cell's child instead of its Text.
        /// </summary>
        private void AddControlRow(System.Web.UI.Control control, string styleClass)
        {
            if (contextRow_ == null)
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0021));

            if (contextRow_[rowIndex_] == null)
            {
                contextRow_[rowIndex_] = new TableRow();
            }
            try
            {
                if (itemIndex_ == TurnBackNumber)
                {
                    rowIndex_++;

                    contextRow_[rowIndex_] = new TableRow();

                    itemIndex_ = 0;
                }
                TableCell cell = new TableCell();

                cell.CssClass = styleClass;

                if (TextHorizontalAlign == HorizontalAlign.Center ||
                    TextHorizontalAlign == HorizontalAlign.Justify ||
                    TextHorizontalAlign == HorizontalAlign.Left ||
                    TextHorizontalAlign == HorizontalAlign.NotSet ||
                    TextHorizontalAlign == HorizontalAlign.Right)
                {
                    cell.HorizontalAlign = TextHorizontalAlign;
                }
                else
                {
                    cell.HorizontalAlign = HorizontalAlign.NotSet;
                }
                cell.Controls.Add(control);
                contextRow_[rowIndex_].Cells.Add(cell);
            }
            catch (IndexOutOfRangeException)
            {
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0020));
            }
        }

        /// <summary>
        /// Control counterpart of AddContextColumn: one new row per control, added to Rows at once.
        /// </summary>
        private void AddControlColumn(System.Web.UI.Control control, string styleClass)
        {
            TableRow row = new TableRow();

            TableCell cell = new TableCell();

            cell.CssClass = styleClass;

            cell.HorizontalAlign = TextHorizontalAlign;

            cell.Controls.Add(control);

            row.Cells.Add(cell);

            Rows.Add(row);
        }
    }
}
