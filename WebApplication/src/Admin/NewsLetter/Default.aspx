<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.NewsLetter.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:HyperLink ID="HyperLinkNewsLetter" runat="server" NavigateUrl="~/Admin/NewsLetter/NewsLetterManager.aspx" /><br />
    <sylarel:HyperLink ID="HyperLinkNewsTags" runat="server" NavigateUrl="~/Admin/NewsLetter/NewsTagsManager.aspx" /><br />
    <sylarel:HyperLink ID="HyperLinkSettings" runat="server" NavigateUrl="~/Admin/NewsLetter/NewsSettings.aspx" />
</asp:Content>
