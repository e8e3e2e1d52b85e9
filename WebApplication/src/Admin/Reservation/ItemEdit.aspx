<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Reservation.ItemEdit" %>
<%@ Register TagPrefix="uc" TagName="SylarelEditorBox" Src="~/WebParts/SylarelEditorBox.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table class="AdminTable">
        <tr>
            <td><asp:Label ID="LabelItemName" runat="server" Text="Name" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxProductName" runat="server" Width="300px" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="CustomTextBoxProductName" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelUnit" runat="server" Text="Unit" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonUnitDay" runat="server" GroupName="Unit" Text="Day" AutoPostBack="true" OnCheckedChanged="RadioButtonUnitTime_CheckedChanged" />
                <sylarel:RadioButton ID="RadioButtonUnitRangeDate" runat="server" GroupName="Unit" Text="Days from one date to another" AutoPostBack="true" OnCheckedChanged="RadioButtonUnitTime_CheckedChanged" />
                <sylarel:RadioButton ID="RadioButtonUnitEveryTime" runat="server" GroupName="Unit" Text="Any time span" AutoPostBack="true" OnCheckedChanged="RadioButtonUnitTime_CheckedChanged" />
                <sylarel:RadioButton ID="RadioButtonUnitTime" runat="server" GroupName="Unit" Text="Time slot" AutoPostBack="true" OnCheckedChanged="RadioButtonUnitTime_CheckedChanged" />
            </td>
        </tr>
    </table>
    <sylarel:HidenInfoPanel ID="HidenInfoPanel1" runat="server">
        <table class="AdminTable">
            <tr>
                <td><sylarel:Label ID="LabelTimeRange" runat="server" Text="Hours (HH:mm)" /></td>
                <td>
                    <sylarel:TextBox ID="TextBoxTimeBegin" runat="server" Width="60px" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBoxTimeBegin" />
                    <validator:TimeFormatValidator ID="TimeFormartValidator2" runat="server" ControlToValidate="TextBoxTimeBegin" />
                    -
                    <sylarel:TextBox ID="TextBoxTimeEnd" runat="server" Width="60px" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBoxTimeEnd" />
                    <validator:TimeFormatValidator ID="TimeFormartValidator1" runat="server" ControlToValidate="TextBoxTimeEnd" />
                </td>
            </tr>
            <tr>
                <td><asp:Label ID="LabelIntervalTime" runat="server" Text="Break" /></td>
                <td>
                    <sylarel:TextBox ID="CustomTextBoxIntervalTime" runat="server" Width="100px" />
                    <validator:RangeTimeFormatValidator ID="RangeTimeFormatValidator1" runat="server" ControlToValidate="CustomTextBoxIntervalTime" />
                    <sylarel:Label ID="LabelIntervalTimeDis" runat="server" />
                </td>
            </tr>
        </table>
    </sylarel:HidenInfoPanel>
    <sylarel:HidenInfoPanel ID="HidenInfoPanel2" runat="server">
        <table class="AdminTable">
            <tr>
                <td><sylarel:Label ID="LabelReservationLength" runat="server" /></td>
                <td>
                    <sylarel:TextBox ID="TextBoxUnit" runat="server" Width="60px" />
                    <sylarel:Label ID="LabelUnitDetails" runat="server" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxUnit" />
                    <validator:RangeFigureValidator ID="RangeFigureValidator1" runat="server" ControlToValidate="TextBoxUnit" MinimumValue="1" MaximumValue="1440" />
                </td>
            </tr>
        </table>
    </sylarel:HidenInfoPanel>
    <table class="AdminTable">
        <tr>
            <td><asp:Label ID="LabelSimultaneousNumber" runat="server" Text="Bookings at the same time" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxSimultaneousNumber" runat="server" Width="60px" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="CustomTextBoxSimultaneousNumber" />
                <validator:RangeFigureValidator ID="RangeFigureValidator4" runat="server" ControlToValidate="CustomTextBoxSimultaneousNumber" MinimumValue="1" MaximumValue="9999" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelDisplayDayCount" runat="server" Text="Days shown" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxDispalyDayCount" runat="server" Width="60px" />
                <sylarel:Label ID="LabelDisplayDayUnit" runat="server" />
                <validator:RangeFigureValidator ID="RangeFigureValidator2" runat="server" ControlToValidate="TextBoxDispalyDayCount" MinimumValue="1" MaximumValue="366" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelDisableDate" runat="server" Text="Closed days" /></td>
            <td>
                <sylarel:TimeCycle ID="TimeCycle1" runat="server" />
                <sylarel:Label ID="LabelDisableDateDetails" runat="server" />
            </td>
        </tr>
        <tr>
            <td><asp:Label ID="LabelDetails" runat="server" /></td>
            <td><uc:SylarelEditorBox ID="SylarelEditorBox1" runat="server" /></td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:ValidatorButton ID="CustomButtonUpdate" runat="server" OnClick="ButtonUpdate_Click" /></td>
        </tr>
    </table>
</asp:Content>
