<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.BBS.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:HyperLink ID="HyperLinkItemManager" runat="server" NavigateUrl="~/Admin/BBS/BBSManager.aspx" /><br />
    <sylarel:HyperLink ID="HyperLinkSettings" runat="server" NavigateUrl="~/Admin/BBS/BbsSettings.aspx" />
</asp:Content>
