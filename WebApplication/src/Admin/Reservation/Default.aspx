<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Reservation.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HyperLink ID="HyperLinkProductEdit" runat="server" NavigateUrl="~/Admin/Reservation/ItemManager.aspx" /><br />
    <sylarel:HyperLink ID="HyperLinkReservated" runat="server" NavigateUrl="~/Admin/Reservation/ReservationManager.aspx" Text="Bookings" /><br />
    <sylarel:HyperLink ID="HyperLinkSettings" runat="server" NavigateUrl="~/Admin/Reservation/ReservationSettings.aspx" Text="Settings" />
</asp:Content>
