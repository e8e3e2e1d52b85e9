<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Common.OperationResult" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <h2><sylarel:Label ID="DisplayLabelTitle" runat="server" /></h2>
    <p><sylarel:Label ID="DisplayLabelMessage" runat="server" /></p>
    <p><a href="javascript:history.back()"><sylarel:Label ID="DisplayLabelReturn" runat="server" /></a></p>
</asp:Content>
