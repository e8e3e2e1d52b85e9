<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.NewsTag" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <div id="SideMenu"><asp:PlaceHolder ID="PlaceHolderSideMenu" runat="server" /></div>
    <div id="Content">
        <div class="newsTagTitle">
            <sylarel:Label ID="DisplayLabelTitle" runat="server" />
            <asp:ImageButton ID="ImageButtonRss" runat="server" ImageUrl="~/App_Themes/Default/Images/System/rss.jpg" Height="15" AlternateText="RSS" />
        </div>
        <sylarel:Label ID="LabelContent" runat="server" />
        <sylarel:PageDivider ID="PageDivider1" runat="server" />
    </div>
</asp:Content>
