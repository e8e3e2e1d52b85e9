<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.AdminPage" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:Label ID="DisplayLabelSysInfo" runat="server" />
</asp:Content>
