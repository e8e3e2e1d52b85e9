<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.Page" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <div id="SideMenu"><asp:PlaceHolder ID="PlaceHolderSideMenu" runat="server" /></div>
    <div id="Content">
        <asp:PlaceHolder ID="PlaceHolderMainContent" runat="server" />
        <sylarel:PageDivider ID="PageDivider1" runat="server" Visible="false" />
    </div>
</asp:Content>
