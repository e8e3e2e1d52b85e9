namespace WebApplication.Internal.Schedule
{
    public partial class Edit
    {
        protected global::SYLAREL.Web.Controls.LinkButton LinkButtonNormal;

        protected global::SYLAREL.Web.Controls.LinkButton LinkButtonRepeat;

        protected global::SYLAREL.Web.Controls.LinkButton LinkButtonContinuous;

        protected global::SYLAREL.Web.Controls.Label LabelTitle;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxTitle;

        protected global::SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;

        protected global::SYLAREL.Web.Controls.Label LabelDescription;

        protected global::SYLAREL.Web.Controls.TextBox TextBoxDescription;

        protected global::SYLAREL.Web.Controls.Label LabelDate;

        protected global::SYLAREL.Web.Controls.PopupCalendar PopupCalendarStartDate;

        protected global::SYLAREL.Web.Controls.Label LabelRange1;

        protected global::SYLAREL.Web.Controls.PopupCalendar PopupCalendarEndDate;

        protected global::SYLAREL.Web.Controls.CheckBox CheckBoxAfter;

        protected global::SYLAREL.Web.Controls.Label LabelTime;

        protected global::SYLAREL.Web.Controls.TimeCycle TimeCycle1;

        protected global::SYLAREL.Web.Controls.TimeSelect TimeSelectStartTime;

        protected global::SYLAREL.Web.Controls.Label LabelRange2;

        protected global::SYLAREL.Web.Controls.TimeSelect TimeSelectEndTime;

        protected global::SYLAREL.Web.Controls.Label LabelParticipant;

        protected global::SYLAREL.Web.Controls.Label LabelJoinMemberList;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::SYLAREL.Web.Controls.Label LabelJoinMember;

        protected global::SYLAREL.Web.Controls.Label LabelGroup;

        protected global::SYLAREL.Web.Controls.DropDownList DropDownListGroup;

        protected global::SYLAREL.Web.Controls.Listbox ListboxJoinMember;

        protected global::SYLAREL.Web.Controls.Listbox ListboxGroupMember;

        protected global::SYLAREL.Web.Controls.Button ButtonRegist;

        protected global::SYLAREL.Web.Controls.Button ButtonCancel;
    }
}
