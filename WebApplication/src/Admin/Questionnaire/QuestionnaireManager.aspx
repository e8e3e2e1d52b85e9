<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Questionnaire.QuestionnaireManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>
        <sylarel:Label ID="DisplayLabelTitle" runat="server" />
        <sylarel:TextBox ID="CustomTextBoxTitle" runat="server" Columns="50" />
        <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBoxTitle" />
        <sylarel:Button ID="CustomButtonAppend" runat="server" OnClick="CustomButtonAppend_Click" />
    </p>
    <sylarel:MenuTable ID="MenuTableQuestionnaireList" runat="server" />
</asp:Content>
