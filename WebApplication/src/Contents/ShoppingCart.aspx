<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.ShoppingCart" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <h2>Shopping cart</h2>
    <sylarel:Label ID="LabelNotify" runat="server" />
    <sylarel:MenuTable ID="MenuTableShoppingTable" runat="server" />
    <p><sylarel:Label ID="LabelTotal" runat="server" /></p>
    <sylarel:Button ID="SylarelButtonCheckOut" runat="server" OnClick="ButtonCheckout_Click" />
</asp:Content>
