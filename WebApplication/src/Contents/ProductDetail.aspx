<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.ProductDetail" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <div id="SideMenu"><asp:PlaceHolder ID="PlaceHolderSideMenu" runat="server" /></div>
    <div id="Content">
        <sylarel:Label ID="DisplayLabelProductDetails" runat="server" />
    </div>
</asp:Content>
