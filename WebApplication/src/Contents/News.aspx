<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.News" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <div id="SideMenu"><asp:PlaceHolder ID="PlaceHolderSideMenu" runat="server" /></div>
    <div id="Content">
        <h2 class="newsTitle"><sylarel:Label ID="DisplayLabelTitle" runat="server" /></h2>
        <div class="newsDate"><sylarel:Label ID="LabelDatetime" runat="server" /></div>
        <div class="newsContent"><sylarel:Label ID="LabelContent" runat="server" /></div>
        <sylarel:PageDivider ID="PageDivider1" runat="server" Visible="false" />
    </div>
</asp:Content>
