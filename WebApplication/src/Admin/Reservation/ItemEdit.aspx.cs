/*
 * Admin page that creates or edits one reservation item, chosen by the ReservationId query value,
 * where 0 means a new item. Each item has a unit code (-1, -2, 0 or 1) tied to the four unit radio
 * buttons. ShowReservationDetails stores the loaded unit in view state. ReservationUnitCheck reads
 * that stored unit on the first request, or the checked radio button on postbacks, and shows the
 * panels and enables the validators that unit needs. ButtonUpdate_Click turns the form back into a
 * unit code, times and counts, and sends them to the update or insert logic.
 */
namespace WebApplication.Admin.Reservation
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Drawing.Imaging;

    using SYLAREL.BusinessLogic;
    using SYLAREL.Web.Controls;
    using SYLAREL.Core;

	public class ItemEdit : PriteRex.Pages.SecurityPage
	{
        #region finals
        /// <summary>
        /// Redirect target after a successful save.
        /// </summary>
        private const string TransitionDefinition_OperationResult = "ItemManager.aspx";
        /// <summary>
        /// View state key under which the loaded unit code is kept for ReservationUnitCheck.
        /// </summary>
        private const string ItemUnit = "ItemUnit";
        #endregion

        /// <summary>
        /// Parsed ReservationId; 0 skips loading in Page_Load and selects insert mode in
        /// ButtonUpdate_Click.
        /// </summary>
        private int QueryString_ItemId = 0;

        protected System.Web.UI.WebControls.Label LabelItemName;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxProductName;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected SYLAREL.Web.Controls.Label DisplayLabelUnit;
        protected SYLAREL.Web.Controls.RadioButton RadioButtonUnitDay;
        protected SYLAREL.Web.Controls.RadioButton RadioButtonUnitRangeDate;
        protected SYLAREL.Web.Controls.RadioButton RadioButtonUnitTime;
        protected SYLAREL.Web.Controls.RadioButton RadioButtonUnitEveryTime;
        protected SYLAREL.Web.Controls.HidenInfoPanel HidenInfoPanel1;
        protected SYLAREL.Web.Controls.Label LabelTimeRange;
        protected SYLAREL.Web.Controls.TextBox TextBoxTimeBegin;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator3;
        protected SYLAREL.Web.Validator.TimeFormatValidator TimeFormartValidator2;
        protected SYLAREL.Web.Controls.TextBox TextBoxTimeEnd;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator4;
        protected SYLAREL.Web.Validator.TimeFormatValidator TimeFormartValidator1;
        protected System.Web.UI.WebControls.Label LabelIntervalTime;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxIntervalTime;
        protected SYLAREL.Web.Validator.RangeTimeFormatValidator RangeTimeFormatValidator1;
        protected SYLAREL.Web.Controls.Label LabelIntervalTimeDis;
        protected SYLAREL.Web.Controls.HidenInfoPanel HidenInfoPanel2;
        protected SYLAREL.Web.Controls.Label LabelReservationLength;
        protected SYLAREL.Web.Controls.TextBox TextBoxUnit;
        protected SYLAREL.Web.Controls.Label LabelUnitDetails;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator1;
        protected System.Web.UI.WebControls.Label LabelSimultaneousNumber;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxSimultaneousNumber;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator4;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator5;
        protected SYLAREL.Web.Controls.Label LabelDisplayDayCount;
        protected SYLAREL.Web.Controls.TextBox TextBoxDispalyDayCount;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator2;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator6;
        protected SYLAREL.Web.Controls.Label LabelDisplayDayUnit;
        protected SYLAREL.Web.Controls.Label LabelDisableDate;
        protected SYLAREL.Web.Controls.TimeCycle TimeCycle1;
        protected SYLAREL.Web.Controls.Label LabelDisableDateDetails;
        protected System.Web.UI.WebControls.Label LabelDetails;
        protected WebApplication.WebParts.SylarelEditorBox SylarelEditorBox1;
        protected SYLAREL.Web.Controls.ValidatorButton CustomButtonUpdate;

        protected void Page_Init(object sender, EventArgs e)
        {
            // Captions are set during Page_Init, on every request including postbacks.
            this.InitInterface();
        }

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Throws for a ReservationId that fails the integer check, before any loading happens.
            this.initQueryString();
           
			// Details are loaded before ReservationUnitCheck, so the view state unit it reads on
			// the first request is already set.
			if(!IsPostBack && QueryString_ItemId != 0)
			{
				ShowReservationDetails();
			}
			// Runs on every request so panel visibility and validator state follow the current
			// unit; on postbacks the posted radio state is already loaded at this point.
			ReservationUnitCheck();
		}

        private void InitInterface()
        {
            this.LabelDetails.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0016");
            this.CustomButtonUpdate.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0195");
            this.LabelDisplayDayUnit.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0187");
            this.LabelIntervalTimeDis.Text = SYLAREL.Core.MessageManager.GetValue("AdminC0005");

            this.LabelDisableDateDetails.Text = SYLAREL.Core.MessageManager.GetValue("AdminC0006");
        }


		protected void RadioButtonUnitTime_CheckedChanged(object sender, System.EventArgs e)
		{ 
			ReservationUnitCheck();
		}
		/// <summary>
		/// Picks the unit branch from the checked radio button on postbacks, or from the view state
		/// unit on the first request. Convert.ToInt32 of a missing value gives 0, so a new item
		/// starts in the RadioButtonUnitEveryTime branch, while a loaded unit of "-2" gives -2 and
		/// the RadioButtonUnitRangeDate branch. The branches are tested in order, and a code
		/// matching none changes nothing.
		/// </summary>
		private void ReservationUnitCheck()
		{
			// Day unit: both panels are hidden and their required validators turned off, so the
			// hidden fields do not block the save.
			if(base.IsPostBack ? RadioButtonUnitDay.Checked : Convert.ToInt32(this.ViewState[ItemUnit]) == -1)
			{
				RadioButtonUnitDay.Checked = true;
				HidenInfoPanel1.Visible = false;
				HidenInfoPanel2.Visible = false;
				RangeFigureValidator1.Enabled = false;
				RequiredFieldValidator1.Enabled = false;
				RequiredFieldValidator3.Enabled = false;
				RequiredFieldValidator4.Enabled = false;
			}
			else if(base.IsPostBack ? RadioButtonUnitRangeDate.Checked : Convert.ToInt32(this.ViewState[ItemUnit]) == -2)
			{
				RadioButtonUnitRangeDate.Checked = true;
				HidenInfoPanel1.Visible = false;
				// Only HidenInfoPanel2 is shown, with the length captions for this unit.
				HidenInfoPanel2.Visible = true;
				RequiredFieldValidator1.Enabled = true;
				RequiredFieldValidator3.Enabled = false;
				RequiredFieldValidator4.Enabled = false;
                LabelReservationLength.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0188");
                LabelUnitDetails.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0187");
			}
			else if(base.IsPostBack ? RadioButtonUnitEveryTime.Checked : Convert.ToInt32(this.ViewState[ItemUnit]) == 0)
			{
				RadioButtonUnitEveryTime.Checked = true;
				// Only HidenInfoPanel1 is shown, and the two time validators are on.
				HidenInfoPanel1.Visible = true;
				HidenInfoPanel2.Visible = false;
				RangeFigureValidator1.Enabled = false;
				RequiredFieldValidator1.Enabled = false;
				RequiredFieldValidator3.Enabled = true;
				RequiredFieldValidator4.Enabled = true;
			}
			else if(base.IsPostBack ? RadioButtonUnitTime.Checked : Convert.ToInt32(this.ViewState[ItemUnit]) == 1)
			{
				RadioButtonUnitTime.Checked = true;
				// Both panels and all three required validators are on, with the length captions
				// for this unit.
				HidenInfoPanel1.Visible = true;
				HidenInfoPanel2.Visible = true;
				RequiredFieldValidator1.Enabled = true;
				RequiredFieldValidator3.Enabled = true;
				RequiredFieldValidator4.Enabled = true;
                LabelReservationLength.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0185");
                LabelUnitDetails.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0186");
			}
		}

		/// <summary>
		/// Builds one process object for both insert and update. CanMailNotify, CanRepetition,
		/// Order and Permission are always sent as fixed values, and an empty length box is sent as
		/// "0".
		/// </summary>
		protected void ButtonUpdate_Click(object sender, System.EventArgs e)
		{
			PriteRex.Logic.ReservationItem.UpdateItemBizProcess p = new PriteRex.Logic.ReservationItem.UpdateItemBizProcess();
			p.CanMailNotify = "1";
			p.CanRepetition = "1";
            // An empty TimeCycle selection is sent as an empty string.
            p.HolidayList = TimeCycle1.SelectedValue == null ? "" : TimeCycle1.SelectedValue.ToString();
			if(!String.IsNullOrEmpty(TextBoxUnit.Text))
			{
				p.DatetimeLength =  TextBoxUnit.Text;
			}
			else
			{
				p.DatetimeLength = "0";
			}
			if(RadioButtonUnitDay.Checked)
			{
				p.Unit =  "-1";
				// Units without times send the extreme DateTime values formatted with an empty
				// format string, which gives the current culture's general date-time format.
				p.ReservationBeginTime = DateTime.MinValue.ToString("");
				p.ReservationEndTime = DateTime.MaxValue.ToString("");
			}
			else if(RadioButtonUnitRangeDate.Checked)
			{
				p.Unit =  "-2";
				p.ReservationBeginTime = DateTime.MinValue.ToString("");
				p.ReservationEndTime = DateTime.MaxValue.ToString("");
				RequiredFieldValidator3.Enabled = false;
				RequiredFieldValidator4.Enabled = false;
			}
			else if(RadioButtonUnitEveryTime.Checked)
			{
				p.Unit =  "0";
				p.ReservationBeginTime =  TextBoxTimeBegin.Text;
				p.ReservationEndTime =  TextBoxTimeEnd.Text;
				// This unit always sends a length of 5, replacing whatever the length box held.
				p.DatetimeLength = "5";
			}
			else
			{
				p.Unit =  "1";
				p.ReservationBeginTime =  TextBoxTimeBegin.Text;
				p.ReservationEndTime =  TextBoxTimeEnd.Text;
			}
			p.Name = CustomTextBoxProductName.Text;
			p.Order = "1";
			p.IntervalTime = CustomTextBoxIntervalTime.Text;
			p.ItemDetail = SylarelEditorBox1.Text;
			p.DisplayDateCount = TextBoxDispalyDayCount.Text;
			p.SimultaneousNumber = CustomTextBoxSimultaneousNumber.Text;
			p.Permission = "0";

			// A non-zero item ID updates and then reloads the item; 0 inserts a new one.
			if(QueryString_ItemId != 0)
			{
                p.ID = QueryString_ItemId.ToString();
				PriteRex.Logic.ReservationItem.UpdateItemBizLogic bl = new PriteRex.Logic.ReservationItem.UpdateItemBizLogic();
				BizResult result = bl.Execute(p);
				if(result.Result)
				{
					WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
				}
				// Reloads from the store whatever the update returned, so the form reflects the
				// saved record.
				ShowReservationDetails();
			}
			else
			{
				PriteRex.Logic.ReservationItem.InsertItemBizLogic bl = new PriteRex.Logic.ReservationItem.InsertItemBizLogic();
				BizResult result = bl.Execute(p);
				if(result.Result)
				{
					WebMessageBox.Show(SYLAREL.Core.MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
				}
			}
		}

		/// <summary>
		/// Loads the item into the form and stores its unit code in view state for
		/// ReservationUnitCheck.
		/// </summary>
		private void ShowReservationDetails()
		{
			PriteRex.Logic.ReservationItem.GetItemDetailBizProcess p = new PriteRex.Logic.ReservationItem.GetItemDetailBizProcess();
            p.ID = this.QueryString_ItemId.ToString();
			PriteRex.Logic.ReservationItem.GetItemDetailBizLogic bl = new PriteRex.Logic.ReservationItem.GetItemDetailBizLogic();
			PriteRex.Logic.ReservationItem.GetItemDetailBizResult result = bl.Execute(p) as PriteRex.Logic.ReservationItem.GetItemDetailBizResult;
			
			this.ViewState[ItemUnit] = result.Unit;
			
			this.CustomTextBoxProductName.Text = result.Name;
            this.CustomTextBoxIntervalTime.Text = result.IntervalTime;
            if (!string.IsNullOrEmpty(result.HolidayList))
            {
                TimeCycle1.SelectedValue = SYLAREL.Core.CycleDatetime.Parse(result.HolidayList);
            }
            
			this.SylarelEditorBox1.Text = SYLAREL.Core.StringUtility.StringDecode(result.ItemDetail);
            
            TextBoxUnit.Text = result.DatetimeLength;
			// Stored begin and end times are parsed and shown as 24-hour hours and minutes, for
			// example 14:30; DateTime.Parse throws on text it cannot read.
			TextBoxTimeBegin.Text = DateTime.Parse(result.ReservationBeginTime).ToString("HH:mm");
			TextBoxTimeEnd.Text = DateTime.Parse(result.ReservationEndTime).ToString("HH:mm");
            this.CustomTextBoxSimultaneousNumber.Text = result.SimultaneousNumber;
			
			// A missing display day count is shown as 7.
			if (string.IsNullOrEmpty(result.DisplayDateCount))
			{
				this.TextBoxDispalyDayCount.Text = "7";
			}
			else
			{
				this.TextBoxDispalyDayCount.Text = result.DisplayDateCount;
			}
			// Checks the radio button for the unit; any code other than -2, -1 or 0 falls through
			// to RadioButtonUnitTime.
			if(string.Equals(result.Unit, "-2")) RadioButtonUnitRangeDate.Checked = true;  
			else if(string.Equals(result.Unit, "-1")) RadioButtonUnitDay.Checked = true;
			else if(string.Equals(result.Unit, "0")) RadioButtonUnitEveryTime.Checked = true;
			else RadioButtonUnitTime.Checked = true;
			
			
		}

        #region QueryString validate 

        /// <summary>
        /// Passes ReservationId to ValidateInteger with true and throws a URLCrack exception when
        /// the check fails. Otherwise the value is converted, and Convert.ToInt32 of a null value
        /// gives 0.
        /// </summary>
        private void initQueryString()
        {
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["ReservationId"], true)) 
                throw new SylarelException(SYLAREL.Core.MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.URLCrack };
            QueryString_ItemId = Convert.ToInt32(Request.QueryString["ReservationId"]);
        }
        #endregion

	}
}
