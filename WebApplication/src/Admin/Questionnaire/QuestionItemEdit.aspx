<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Questionnaire.QuestionItemEdit" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>
        <sylarel:Label ID="DisplayLabelTitle" runat="server" /><br />
        <sylarel:TextBox ID="CustomTextBoxQuestionItem" runat="server" TextMode="MultiLine" Rows="6" Columns="50" />
        <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBoxQuestionItem" ValidationGroup="Append" /><br />
        <sylarel:ValidatorButton ID="CustomButtonEdit" runat="server" ValidationGroup="Append" OnClick="CustomButtonEdit_Click" />
        <sylarel:HyperLink ID="HyperLinkBack" runat="server" NavigateUrl="~/Admin/Questionnaire/QuestionManager.aspx" Text="&lt;&lt;" />
    </p>
    <sylarel:MenuTable ID="MenuTableList" runat="server" />
</asp:Content>
