<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Questionnaire.ViewOneSession" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:MenuTable ID="MenuTableOneSession" runat="server" />
    <p><sylarel:HyperLink ID="HyperLinkBack" runat="server" NavigateUrl="~/Admin/Questionnaire/ResponseList.aspx" Text="&lt;&lt;" /></p>
</asp:Content>
