<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.ProductInfo.FunctionPage" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HyperLink ID="HyperLinkClassifciationEditor" runat="server" /><br />
    <asp:HyperLink ID="HyperLinkProductEdit" runat="server" /><br />
    <sylarel:HyperLink ID="HyperLinkSetting" runat="server" /><br />
    <sylarel:HyperLink ID="HyperLinkShopping" runat="server" NavigateUrl="~/Admin/Shopping/OrderListManager.aspx" />
</asp:Content>
