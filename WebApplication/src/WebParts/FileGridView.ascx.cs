/*
 * Wraps a GridView with optional checkbox and select columns, select-all and cancel-all links, an
 * operation link, and paging. The host sets AllowCheck, AllowSelect, the texts and DataSource,
 * then calls DataBind. DataBind shows the grid panel, or the message label when no rows bound. The
 * data source is kept in session so that paging postbacks can rebind it. The operation link raises
 * OperationButtonClick for each checked row and then OperationCompleted once, and selecting a row
 * raises RowSelected.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
namespace WebApplication.WebParts
{
    public class FileGridView : SYLAREL.Web.Controls.UserControl
    {
        protected SYLAREL.Web.Controls.Label DisplayLabelMessage;
        protected System.Web.UI.WebControls.Panel PanelControls;
        protected System.Web.UI.WebControls.Panel OperationPanel;
        protected SYLAREL.Web.Controls.LinkButton CustomLinkButtonSelectAll;
        protected SYLAREL.Web.Controls.LinkButton CustomLinkButtonCancelAll;
        protected SYLAREL.Web.Controls.LinkButton CustomLinkButtonOperation;
        protected System.Web.UI.WebControls.GridView GridView1;

        #region 委托
        /// <summary>
        /// 操作按钮触发委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void OperationButtonHandler(Object sender, EventArgs e);
        /// <summary>
        /// This event is raised with the checked GridViewRow as sender, not the link button, so a
        /// handler receives the row itself.
        /// </summary>
        public event OperationButtonHandler OperationButtonClick;
        /// <summary>
        /// 操作完成触发委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void OperationCompletedHandler(Object sender, EventArgs e);
        /// <summary>
        /// This event is raised once after the per-row loop, even when no row was checked or nobody
        /// handled OperationButtonClick.
        /// </summary>
        public event OperationCompletedHandler OperationCompleted;
        /// <summary>
        /// 选中行触发委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void RowSelectedHandler(Object sender, EventArgs e);
        /// <summary>
        /// This event forwards GridView's SelectedIndexChanged; the SelectedRow property gives the
        /// chosen row.
        /// </summary>
        public event RowSelectedHandler RowSelected;
        #endregion

        #region 属性
        /// <summary>
        /// 控件区的可见性
        /// </summary>
        public Boolean OperationPanelVisible
        {
            get { return OperationPanel.Visible; }
            set { OperationPanel.Visible = value; }
        }

        /// <summary>
        /// 是否允许使用选择列
        /// </summary>
        private Boolean allowSelect_ = false;
        /// <summary>
        /// Page_Load applies this value to column 1's visibility. It is a plain field, so it must
        /// be set on each request before the control loads.
        /// </summary>
        public Boolean AllowSelect
        {
            get { return allowSelect_; }
            set { allowSelect_ = value; }
        }
        /// <summary>
        /// 选择列的文字
        /// </summary>
        private String selectColumnHeaderText_ = String.Empty;
        public String SelectColumnHeaderText
        {
            get { return selectColumnHeaderText_; }
            set
            {
                selectColumnHeaderText_ = value;
                // The text goes to column 1 at once only when AllowCheck is already true.
                // Page_Load writes the stored text again under the same condition.
                if (allowCheck_) GridView1.Columns[1].HeaderText = this.selectColumnHeaderText_;
            }
        }
        /// <summary>
        /// 选择栏的文字
        /// </summary>
        private String selectRowText_ = String.Empty;
        public String SelectRowText
        {
            get { return selectRowText_; }
            set
            {
                selectRowText_ = value;
                // The `as` cast requires column 1 to be a CommandField; otherwise setting
                // SelectText would throw.
                if (allowCheck_) (GridView1.Columns[1] as CommandField).SelectText = this.selectRowText_;
            }
        }
        /// <summary>
        /// 是否允许使用checkbox
        /// </summary>
        private Boolean allowCheck_ = false;
        /// <summary>
        /// Page_Load applies this value to column 0's visibility. Like AllowSelect, it is not kept
        /// between requests.
        /// </summary>
        public Boolean AllowCheck
        {
            get { return allowCheck_; }
            set { allowCheck_ = value; }
        }
        /// <summary>
        /// 操作按钮的文本
        /// </summary>
        public String OperationButtonText
        {
            get { return CustomLinkButtonOperation.Text; }
            set { CustomLinkButtonOperation.Text = value; }
        }
        /// <summary>
        /// 数据源
        /// </summary>
        private Object dataSourceObject_
        {
            // Kept in the user's session for this page's grid, so paging on a postback binds the
            // list this user was shown, not another user's or another page's.
            get { return Session[Page.AppRelativeVirtualPath + UniqueID]; }
            set { Session[Page.AppRelativeVirtualPath + UniqueID] = value; }
        }
        public object DataSource
        {
            get
            {
                // Reading this property overwrites the session copy with whatever
                // GridView1.DataSource holds at that moment.
                dataSourceObject_ = GridView1.DataSource;
                return dataSourceObject_;
            }
            set
            {
                // The object is stored in session first and then handed to the grid. DataBind must
                // still be called for it to render.
                dataSourceObject_ = value;
                GridView1.DataSource = dataSourceObject_;
            }
        }
        /// <summary>
        /// 绑定数据源
        /// </summary>
        public override void DataBind()
        {
            GridView1.DataBind();
            // Rows holds only the current page's rows, so a bind that yields no rows hides the
            // grid panel and shows the message label.
            if (GridView1.Rows.Count == 0)
            {
                ControlVisible = false;
            }
            else
            {
                ControlVisible = true;
            }
        }
        /// <summary>
        /// 每页显示条数
        /// </summary>
        public Int32 PageSize
        {
            get { return GridView1.PageSize; }
            set { GridView1.PageSize = value; }
        }
        /// <summary>
        /// 行数
        /// </summary>
        public GridViewRowCollection Rows
        {
            get { return GridView1.Rows; }
        }
        /// <summary>
        /// 当前选择行
        /// </summary>
        public GridViewRow SelectedRow
        {
            get
            {
                // SelectedIndex is -1 when no row is selected; there is no row then, as GridView's
                // own SelectedRow gives.
                Int32 selectrow = GridView1.SelectedIndex;
                return selectrow < 0 ? null : GridView1.Rows[selectrow];
            }
        }
        /// <summary>
        /// 子控件的可见性
        /// </summary>
        private Boolean ControlVisible
        {
            get { return PanelControls.Visible; }
            // Exactly one of the grid panel and the message label is visible after any set.
            set
            {
                DisplayLabelMessage.Visible = !value;
                PanelControls.Visible = value;
            }
        }
        #endregion

        #region 事件
        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every load, postbacks included, so column visibility always follows the
            // flags as set before this point.
            GridView1.Columns[0].Visible = allowCheck_;
            GridView1.Columns[1].Visible = allowSelect_;
            if (allowCheck_)
            {
                GridView1.Columns[1].HeaderText = this.selectColumnHeaderText_;
                (GridView1.Columns[1] as CommandField).SelectText = this.selectRowText_;
            }
        }

        private void InitInterface()
        {
            this.CustomLinkButtonOperation.ConfirmMessage = MessageManager.GetValue("AdminD0037");
            this.CustomLinkButtonCancelAll.Text = MessageManager.GetValue("AdminD0093");
            this.CustomLinkButtonSelectAll.Text = MessageManager.GetValue("AdminD0092");
            this.DisplayLabelMessage.Text = MessageManager.GetValue("AdminD0095");
        }

        protected void CustomLinkButtonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (GridViewRow gridviewrow in GridView1.Rows)
            {
                // Every row must contain CustomCheckBoxSelect, since a missing control would leave
                // the checkbox null and throw when Checked is set.
                SYLAREL.Web.Controls.CheckBox checkbox = (SYLAREL.Web.Controls.CheckBox)gridviewrow.FindControl("CustomCheckBoxSelect");
                checkbox.Checked = true;
            }
        }
        protected void CustomLinkButtonCancelAll_Click(object sender, EventArgs e)
        {
            foreach (GridViewRow gridviewrow in GridView1.Rows)
            {
                SYLAREL.Web.Controls.CheckBox checkbox = (SYLAREL.Web.Controls.CheckBox)gridviewrow.FindControl("CustomCheckBoxSelect");
                checkbox.Checked = false;
            }
        }
        protected void CustomLinkButtonOperation_Click(object sender, EventArgs e)
        {
            foreach (GridViewRow gridviewrow in GridView1.Rows)
            {
                SYLAREL.Web.Controls.CheckBox checkbox = (SYLAREL.Web.Controls.CheckBox)gridviewrow.FindControl("CustomCheckBoxSelect");
                // Here rows without the checkbox are skipped. With no subscriber, the loop still
                // runs but raises nothing.
                if (checkbox != null && checkbox.Checked && OperationButtonClick != null)
                {
                    OperationButtonClick(gridviewrow, e);
                }
            }
            if (OperationCompleted != null)
            {
                OperationCompleted(sender, e);
            }
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // PageIndex is moved only when the requested index passes this check. The session copy
            // is then rebound either way, because a GridView does not keep its DataSource across
            // postbacks.
            if (e.NewPageIndex <= GridView1.PageCount)
            {
                GridView1.PageIndex = e.NewPageIndex;
            }
            GridView1.DataSource = dataSourceObject_;
            GridView1.DataBind();
        }

        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (RowSelected != null)
            {
                RowSelected(sender, e);
            }
        }
        #endregion
    }
}
