<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.UserRegisterResult" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <p><sylarel:Label ID="DisplayLabelResult" runat="server" /> <sylarel:Label ID="DisplayLabelComment" runat="server" IsEncodeHtml="false" /></p>
    <p>
        <sylarel:HyperLink ID="HyperLinkBack" runat="server" NavigateUrl="javascript:history.back()" />
        <sylarel:HyperLink ID="HyperLinkTop" runat="server" NavigateUrl="~/" />
    </p>
</asp:Content>
