<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.ForumThread" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <div id="Content">
        <sylarel:HyperLink ID="HyperLinkPostThread" runat="server" />
        <sylarel:MenuTable ID="MenuTable" runat="server" />
    </div>
</asp:Content>
