<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.UserManager.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:HyperLink ID="HyperLinkUserManager" runat="server" NavigateUrl="~/Admin/Settings/UserManagement.aspx" /><br />
    <sylarel:HyperLink ID="HyperLinkGroupManagement" runat="server" NavigateUrl="~/Admin/UserManager/GroupManagement.aspx" /><br />
    <sylarel:HyperLink ID="HyperLinkSetting" runat="server" NavigateUrl="~/Admin/UserManager/UserSettings.aspx" /><br />
    <sylarel:HyperLink ID="HyperLinkSendMail" runat="server" NavigateUrl="~/Admin/UserManager/MessageToUser.aspx" /><br />
</asp:Content>
