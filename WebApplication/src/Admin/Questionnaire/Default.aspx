<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Questionnaire.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:HyperLink ID="HyperLinkNewsLetter" runat="server" NavigateUrl="~/Admin/Questionnaire/QuestionnaireManager.aspx" /><br />
    <sylarel:HyperLink ID="HyperLinkSettings" runat="server" NavigateUrl="~/Admin/Questionnaire/Settings.aspx" />
</asp:Content>
