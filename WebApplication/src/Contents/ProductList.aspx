<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.ProductList" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <div id="SideMenu"><asp:PlaceHolder ID="PlaceHolderSideMenu" runat="server" /></div>
    <div id="Content">
        <sylarel:Label ID="DisplayLabelMenu" runat="server" />
        <sylarel:MenuTable ID="MenuTableProductList" runat="server" />
        <sylarel:PageDivider ID="PageDivider2" runat="server" />
    </div>
</asp:Content>
