<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Reservation.ReservationManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>
        <sylarel:Label ID="LabelUserName" runat="server" Text="Name" />
        <sylarel:TextBox ID="TextBoxUserId" runat="server" />
        <sylarel:Label ID="LabelReservationNumber" runat="server" Text="Number" />
        <sylarel:TextBox ID="TextBoxOrderNumber" runat="server" Width="80px" />
        <sylarel:Label ID="LabelStatus" runat="server" Text="Status" />
        <sylarel:DropDownList ID="DropDownListStatus" runat="server">
            <asp:ListItem Value="" Text="All" />
            <asp:ListItem Value="Normal" Text="Not handled" />
            <asp:ListItem Value="Processing" Text="Being handled" />
            <asp:ListItem Value="DummyDelete" Text="Handled" />
            <asp:ListItem Value="Cancel" Text="Cancelled" />
        </sylarel:DropDownList>
        <sylarel:Button ID="ButtonSearch" runat="server" Text="Search" OnClick="ButtonSearch_Click" />
    </p>
    <sylarel:SylarelGridView ID="SylarelGridView1" runat="server" AutoGenerateColumns="false" CssClass="AdminTable">
        <Columns>
            <asp:HyperLinkField HeaderText="Number" DataTextField="ReservationNumber" DataNavigateUrlFields="ReservationNumber" DataNavigateUrlFormatString="UpdateStatus.aspx?ID={0}" />
            <asp:BoundField DataField="ItemName" HeaderText="Item" />
            <asp:BoundField DataField="ReservateDatetime" HeaderText="Booked for" />
            <asp:BoundField DataField="UserName" HeaderText="Name" />
            <asp:BoundField DataField="UserPhone" HeaderText="Phone" />
            <asp:BoundField DataField="UserMail" HeaderText="Mail" />
            <asp:BoundField DataField="Status" HeaderText="Status" />
            <asp:BoundField DataField="ReservateRegDate" HeaderText="Booked on" DataFormatString="{0:yyyy/MM/dd HH:mm}" />
        </Columns>
    </sylarel:SylarelGridView>
</asp:Content>
