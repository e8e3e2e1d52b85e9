/*
 * Shows one reservation, found by the ID query value, and lets an admin change its status.
 * Page_Load checks the ID and fills the status list with four options. On the first request only,
 * it loads the reservation into the labels and selects its stored status. ButtonUpdate_Click sends
 * the chosen status for the same ID. On success it shows a message and moves to
 * ReservationManager.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SYLAREL.Core;
using SYLAREL.BusinessLogic;

using PriteRex;
using PriteRex.Logic.UserInfo;
using PriteRex.Logic.ReservationData;

namespace WebApplication.Admin.Reservation
{
    public partial class UpdateStatus : PriteRex.Pages.SecurityPage
    {
        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            // Must run before anything else, since both initPage and ButtonUpdate_Click use
            // QueryString_ID.
            initQueryString();
            // The list options carry the values Cancel, DummyDelete, Normal and Processing. The
            // stored status must be one of these so it can be selected below.
            DropDownListStatus.AddItem("キャンセル", "Cancel");
            DropDownListStatus.AddItem("処理済み", "DummyDelete");
            DropDownListStatus.AddItem("未処理", "Normal");
            DropDownListStatus.AddItem("処理中", "Processing");

            // Data is loaded only on the first request. On a postback, reloading would reset the
            // list to the stored status before ButtonUpdate_Click reads the admin's choice.
            if (!IsPostBack)
            {
                initPage();
            }
        }
        #endregion

        #region 初始化页面
        private void initPage()
        {
            AdminGetReservationBizProcess process = new AdminGetReservationBizProcess();
            process.ReservationNumber = QueryString_ID;

            AdminGetReservationBizLogic logic = new AdminGetReservationBizLogic();
            AdminGetReservationBizResult result = (AdminGetReservationBizResult)logic.Execute(process);

            LabelNumber.Text = result.ReservationNumber;
            LabelReservationDate.Text = result.ReservateDatetime;
            DropDownListStatus.SelectedValue = result.Status;
            LabelMail.Text = result.UserMail;
            LabelPhone.Text = result.UserPhone;
            LabelUserName.Text = result.UserName;
            LabelTarget.Text = result.ItemName;
            // The registration time is shown in 24-hour form, with seconds.
            LabelRegDate.Text =result.ReservateRegDate.ToString("yyyy/MM/dd HH:mm:ss");
        }
        #endregion

        #region 初始化QueryString
        private void initQueryString()
        {
            // A missing or empty ID raises a NoRetry error, so the page never runs without a
            // reservation to look up.
            if (string.IsNullOrEmpty(Request.QueryString["ID"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.NoRetry };
            QueryString_ID = Request.QueryString["ID"];

        }
        #endregion

        #region ButtonUpdate_Click
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            // 状態を更新する
            AdminUpdateStatusBizProcess process = new AdminUpdateStatusBizProcess();
            process.ID = QueryString_ID;
            process.Status = DropDownListStatus.SelectedValue;

            AdminUpdateStatusBizLogic logic = new AdminUpdateStatusBizLogic();
            BizResult Result = logic.Execute(process);

            // On success the message box goes on to ReservationManager.aspx. A failed update shows
            // nothing and the page stays as it is.
            if (Result.Result) {
                SYLAREL.Web.Controls.WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
            }
        }
        #endregion

        #region 变量
        private const string TransitionDefinition_OperationResult = "ReservationManager.aspx";

        private string QueryString_ID = string.Empty;
        private string QueryString_Status = string.Empty;
        #endregion
    }
}
