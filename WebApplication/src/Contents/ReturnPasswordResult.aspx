<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.ReturnPasswordResult" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <p>
        <sylarel:Label ID="LabelResult" runat="server" Text="Your new password:" />
        <sylarel:Label ID="LabelPassword" runat="server" />
    </p>
</asp:Content>
