/*
 * Lists user accounts one page at a time and lets an admin delete a row. Every request, postback
 * included, reads the Page query value and fetches that page of users. The page size is the admin
 * table size, and the result is bound to the grid along with the pager settings. Deleting takes
 * the user name from the row's first cell, runs the delete in a transaction, commits it and
 * redirects back to the list with a message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PriteRex.Logic.UserInfo;
using SYLAREL.Web.Controls;
using SYLAREL.Core;
using SYLAREL.Web;
using SYLAREL.DataAccess;
using PriteRex;
using PriteRex.Pages;

namespace WebApplication.Admin.Settings
{
    public partial class UserManagement : SecurityPage
    {
        private const string TransitionDefinition_OperationResult = "UserManagement.aspx";

        /// <summary>
        /// Page numbers start at 1.
        /// </summary>
        private int QueryString_PageIndex = 1;

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            initQueryString();

            UserListBizProcess p = new UserListBizProcess();
            p.PageIndex = QueryString_PageIndex;

            // The same count sizes both the query and the pager, so their page numbering agrees.
            p.OnePageMaxItemsCount = CaSettings.AdminTableMaxDataCount;

            UserListBizLogic l = new UserListBizLogic();
            UserListBizResult r = (UserListBizResult)l.Execute(p);

            // The pager gets the total across all pages, not just this page's rows, so it can
            // offer links to every page.
            PageDivider1.ItemCount = r.TotalUserCount;
            PageDivider1.DispalyPageCount =CaSettings.AdminTablePageDividerDisplayCount;
            PageDivider1.OnePageMaxItemCount = CaSettings.AdminTableMaxDataCount;
            PageDivider1.Visible = true;

            SylarelGridView1.DataSource = r.DataList;
            SylarelGridView1.DataBind();
        }

        /// <summary>
        /// 初始化界面内容
        /// </summary>
        private void InitInterface()
        {
            CustomHyperLinkUserAppend.Text = MessageManager.GetValue("UserLoginS0016");
        }

        /// <summary>
        /// 查询字符串的初始化
        /// </summary>
        private void initQueryString()
        {

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["Page"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.Format };

            QueryString_PageIndex = Convert.ToInt32(Request.QueryString["Page"]);
            // A missing Page value converts to 0 and, like an explicit 0, is mapped to the first
            // page.
            QueryString_PageIndex = QueryString_PageIndex == 0 ? 1 : QueryString_PageIndex;
        }

        protected void SylarelGridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            SylarelTransaction t = new SylarelTransaction();
            DeleteUserBizProcess p = new DeleteUserBizProcess();
            // The user name must sit in the first column of the grid for this lookup to find it.
            p.UserName = SylarelGridView1.Rows[e.RowIndex].Cells[0].Text;
            DeleteUserBizLogic l = new DeleteUserBizLogic();

            // The logic joins the transaction before it executes, so the delete is part of t and
            // takes effect at Commit.
            l.JoinTransaction(t);
            l.Execute(p);

            t.Commit();

            WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
        }
    }
}
