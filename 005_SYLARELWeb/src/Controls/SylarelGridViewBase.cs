using System;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace SYLAREL.Web.Controls
{
    public abstract partial class SylarelGridViewBase : GridView
    {
        public SylarelGridViewBase()
            : base()
        { }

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
            this.Columns.Add(checkbox);
        }
        /// <summary>
        /// 插入コントロール
        /// </summary>
        protected virtual void InsertCommandControl(HtmlTextWriter writer)
        {
        }
        protected override void Render(HtmlTextWriter writer)
        {
            ValidatorButton selectButton = new ValidatorButton();
            selectButton.Text = "Select All";
            selectButton.RenderControl(writer);
            selectButton.Click += new EventHandler(selectAllButton_Click);

            ValidatorButton cancelButton = new ValidatorButton();
            cancelButton.Text = "Cancel All";
            cancelButton.RenderControl(writer);
            cancelButton.Click += new EventHandler(cancelAllButton_Click);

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
