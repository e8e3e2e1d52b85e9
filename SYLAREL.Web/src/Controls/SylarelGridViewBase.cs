using System;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace SYLAREL.Web.Controls
{
    public abstract partial class SylarelGridViewBase : GridView
    {
        /// <summary>
        /// Each button is created once per grid instance and added again whenever child controls
        /// are rebuilt.
        /// </summary>
        private ValidatorButton selectButton_ = new ValidatorButton();
        private ValidatorButton cancelButton_ = new ValidatorButton();

        public SylarelGridViewBase()
            : base()
        {
            selectButton_.ID = "SelectAll";
            selectButton_.Text = "Select All";
            // Click handlers are attached in the constructor, so they are in place before postback
            // events are raised.
            selectButton_.Click += new EventHandler(selectAllButton_Click);

            cancelButton_.ID = "CancelAll";
            cancelButton_.Text = "Cancel All";
            cancelButton_.Click += new EventHandler(cancelAllButton_Click);
        }

        /// <summary>
        /// The Select column is added on every request before view state is tracked, so a
        /// postback does not restore a second one beside it.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            InitInterface();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Callbacks are switched off on every load, after the base load and whatever markup
            // set, so sorting and paging go through a full postback.
            base.OnLoad(e);
            //==================================
            //属性设置
            //==================================
            this.EnableSortingAndPagingCallbacks = false;
        }

        /// <summary>
        /// 初始化页面布局
        /// </summary>
        private void InitInterface()
        {
            TemplateField checkbox = new TemplateField();
            checkbox.ItemTemplate = new SylarelTemplateCheckbox();
            checkbox.HeaderText = "Select";
            // One Select column is appended per call, so this must run exactly once per request.
            this.Columns.Add(checkbox);
        }
        /// <summary>
        /// 插入コントロール
        /// </summary>
        protected virtual void InsertCommandControl(HtmlTextWriter writer)
        {
        }

        /// <summary>
        /// The Select All and Cancel All buttons join the rows each time they are made, so a
        /// postback finds them and raises their Click.
        /// </summary>
        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            // Base rows are built first and the buttons follow them in Controls; the base row
            // count is returned unchanged.
            int count = base.CreateChildControls(dataSource, dataBinding);
            this.Controls.Add(selectButton_);
            this.Controls.Add(cancelButton_);
            return count;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Output order is the two buttons, then any derived command controls, then the grid
            // markup.
            selectButton_.RenderControl(writer);

            cancelButton_.RenderControl(writer);

            InsertCommandControl(writer);
            base.Render(writer);
        }

        /// <summary>
        /// 全行のチェックボックスを選択する
        /// </summary>
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            CheckAllRows(true);
        }

        /// <summary>
        /// 全行のチェックボックスの選択を外す
        /// </summary>
        private void cancelAllButton_Click(object sender, EventArgs e)
        {
            CheckAllRows(false);
        }

        /// <summary>
        /// Only CheckBox controls that are direct children of a cell are changed; deeper ones are
        /// left as they are. Rows holds data rows only, so header and footer checkboxes are not
        /// touched.
        /// </summary>
        private void CheckAllRows(bool isChecked)
        {
            foreach (GridViewRow row in this.Rows)
            {
                foreach (TableCell cell in row.Cells)
                {
                    foreach (Control control in cell.Controls)
                    {
                        System.Web.UI.WebControls.CheckBox checkBox = control as System.Web.UI.WebControls.CheckBox;
                        if (checkBox != null)
                            checkBox.Checked = isChecked;
                    }
                }
            }
        }
    }
}
