<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.Forum" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <asp:PlaceHolder ID="MiddlePagePlaceHolder" runat="server" />
</asp:Content>
