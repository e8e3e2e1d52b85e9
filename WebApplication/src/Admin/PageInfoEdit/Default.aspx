<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.PageInfoEdit.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:Label ID="DisplayLabel2" runat="server" />
    <sylarel:MenuTable ID="MenuTable1" runat="server" />
</asp:Content>
