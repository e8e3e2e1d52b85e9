<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Reservation.UpdateStatus" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table class="AdminTable">
        <tr><td><sylarel:Label ID="LabelNumberDes" runat="server" Text="Number" /></td><td><sylarel:Label ID="LabelNumber" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelTargetDes" runat="server" Text="Item" /></td><td><sylarel:Label ID="LabelTarget" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelReservationDateDes" runat="server" Text="Booked for" /></td><td><sylarel:Label ID="LabelReservationDate" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelUserNameDes" runat="server" Text="Name" /></td><td><sylarel:Label ID="LabelUserName" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelPhoneDes" runat="server" Text="Phone" /></td><td><sylarel:Label ID="LabelPhone" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelMailDes" runat="server" Text="Mail" /></td><td><sylarel:Label ID="LabelMail" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelRegDateDes" runat="server" Text="Booked on" /></td><td><sylarel:Label ID="LabelRegDate" runat="server" /></td></tr>
        <tr>
            <td><sylarel:Label ID="LabelStatusDes" runat="server" Text="Status" /></td>
            <td><sylarel:DropDownList ID="DropDownListStatus" runat="server" /> <sylarel:Button ID="ButtonUpdate" runat="server" Text="Update" OnClick="ButtonUpdate_Click" /></td>
        </tr>
    </table>
</asp:Content>
