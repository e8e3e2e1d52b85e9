<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.ProductInfo.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><sylarel:Label ID="DisplayLabel2" runat="server" /></h3>
    <sylarel:MenuTable ID="MenuTable1" runat="server" />
</asp:Content>
