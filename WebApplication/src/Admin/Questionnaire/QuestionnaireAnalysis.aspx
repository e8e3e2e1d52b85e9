<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Questionnaire.QuestionnaireAnalysis" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><sylarel:Label ID="DisplayLabelSessionList" runat="server" /></p>
    <sylarel:MenuTable ID="MenuTableAnaysis" runat="server" />
</asp:Content>
