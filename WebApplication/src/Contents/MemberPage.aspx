<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.MemberPage" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <h3><sylarel:Label ID="LabelProfile" runat="server" /></h3>
    <ul>
        <li><sylarel:HyperLink ID="HyperLinkEditInfo" runat="server" NavigateUrl="EditProfile.aspx" /></li>
        <li><sylarel:HyperLink ID="HyperLinkChangePassword" runat="server" NavigateUrl="ChangePassword.aspx" /></li>
    </ul>
    <h3><sylarel:Label ID="LabelMemberFunc" runat="server" /></h3>
    <ul>
        <li><sylarel:HyperLink ID="HyperLinkSchedue" runat="server" NavigateUrl="~/Internal/Schedule/Default.aspx" /></li>
    </ul>
    <div><sylarel:Label ID="LabelContents" runat="server" /></div>
</asp:Content>
