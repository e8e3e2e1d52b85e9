/*
 * Lists reservations in a grid, filtered by the user name, reservation number and status fields on
 * the page. The search runs in Page_Load on every request, first visit included, using whatever
 * values the filter controls hold at that point.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WebApplication.Admin.Reservation
{
    public partial class ReservationManager : PriteRex.Pages.SecurityPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Posted filter values are already loaded when Load runs, so a postback from the
            // search button is filtered by the newly entered values.
            PriteRex.Logic.ReservationData.SearchReservationDataBizProcess bizP = new PriteRex.Logic.ReservationData.SearchReservationDataBizProcess();
            bizP.UserName = this.TextBoxUserId.Text;
            bizP.ReservationNumber = this.TextBoxOrderNumber.Text;
            bizP.Status = this.DropDownListStatus.SelectedValue;
            PriteRex.Logic.ReservationData.SearchReservationDataBizLogic bizL = new PriteRex.Logic.ReservationData.SearchReservationDataBizLogic();
            PriteRex.Logic.ReservationData.SearchReservationDataBizResult bizR
                = (PriteRex.Logic.ReservationData.SearchReservationDataBizResult)bizL.Execute(bizP);

            this.SylarelGridView1.DataSource = bizR.DataList;
            this.SylarelGridView1.DataBind();
        }

        private void InitInterface()
        {

        }

        protected void ButtonSearch_Click(object sender, EventArgs e)
        {

        }
    }
}
