<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.ProductInfo.ClassificationEdit" %>
<%-- The category list (code: ClassificationEdit.aspx.cs); the pages link it as ClassificationManager.aspx. --%>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="LabelResult" runat="server" />
    <asp:Button ID="ButtonLargeCAppend" runat="server" CausesValidation="false" />
    <sylarel:MenuTable ID="MenuTable1" runat="server" />
</asp:Content>
