<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Reservation.ItemManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><sylarel:Label ID="LabelKind" runat="server" Text="Bookable items" /></p>
    <asp:Button ID="ButtonAppend" runat="server" OnClick="ButtonAppend_Click" CausesValidation="false" />
    <sylarel:MenuTable ID="MenuTableProduct" runat="server" />
</asp:Content>
