/*
 * Lists orders filtered by status, order number and user ID. Page_Load runs the query on every
 * request, postbacks included, so a search postback is already answered with the current field
 * values before the search button's handler runs.
 */
using System;
using PriteRex.Logic.Sales;

namespace WebApplication.Admin.Shopping
{
    public class OrderListManager : PriteRex.Pages.SecurityPage
    {
        protected SYLAREL.Web.Controls.Label LabelUserId;
        protected SYLAREL.Web.Controls.TextBox TextBoxUserId;
        protected SYLAREL.Web.Controls.Label LabelOrderNumber;
        protected SYLAREL.Web.Controls.TextBox TextBoxOrderNumber;
        protected SYLAREL.Web.Controls.Label LabelStatus;
        protected SYLAREL.Web.Controls.DropDownList DropDownListStatus;
        protected SYLAREL.Web.Controls.Button ButtonSearch;
        protected SYLAREL.Web.Controls.MenuTable MenuTableOrderList;
        protected SYLAREL.Web.Controls.SylarelGridView SylarelGridView1;

        protected void Page_Load(object sender, EventArgs e)
        {
            ListOrdersBizProcess process = new ListOrdersBizProcess();
            process.Status = DropDownListStatus.SelectedValue;
            process.SalesId = TextBoxOrderNumber.Text;
            process.UserID = TextBoxUserId.Text;
            ListOrdersBizLogic logic = new ListOrdersBizLogic();
            // The cast throws InvalidCastException if Execute returns any other BizResult type.
            ListOrdersBizResult result = (ListOrdersBizResult)logic.Execute(process);
            SylarelGridView1.DataSource = result.DataList;
            SylarelGridView1.DataBind();

        }

        protected void ButtonSearch_Click(object sender, EventArgs e)
        {

        }
    }
}
