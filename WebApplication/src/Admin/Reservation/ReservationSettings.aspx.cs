/*
 * Shows and saves one reservation setting, whether a verify image is used, chosen through a yes/no
 * pair of radio buttons.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WebApplication.Admin.Reservation
{
    public partial class ReservationSettings : PriteRex.Pages.SecurityPage
    {
        private const string TransitionDefinition_OperationResult = "Default.aspx";

        protected void Page_Init(object sender, EventArgs e)
        {
            this.initInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The buttons are set from the stored setting only on the first request, so on the
            // update postback the admin's choice is what gets read.
            if (!this.IsPostBack)
            {
                if (PriteRex.CaSettings.IsReservationUseVerifyImage)
                    this.RadioButtonYes.Checked = true;
                else
                    this.RadioButtonNo.Checked = true;
            }
        }

        private void initInterface()
        {
            this.LabelVerifyImage.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0191");
            this.ButtonUpdate.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0072");
        }

        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            
            PriteRex.Logic.ReservationItem.ReservationSettingBizProcess bizP = new PriteRex.Logic.ReservationItem.ReservationSettingBizProcess();
            // Only the Yes button is read: the value is true when it is checked and false
            // otherwise, so No needs no check of its own.
            bizP.IsReservationUseVerifyImage = this.RadioButtonYes.Checked;

            PriteRex.Logic.ReservationItem.ReservationSettingBizLogic bizL = new PriteRex.Logic.ReservationItem.ReservationSettingBizLogic();
            SYLAREL.BusinessLogic.BizResult result = bizL.Execute(bizP);
            if (result.Result)
            {
                // On success a message is shown with Default.aspx as its transition target; on
                // failure nothing is shown.
                SYLAREL.Web.Controls.WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
            
        }
    }
}
