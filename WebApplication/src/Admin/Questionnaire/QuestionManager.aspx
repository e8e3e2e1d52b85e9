<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Questionnaire.QuestionManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr>
            <td><sylarel:Label ID="DisplayLabelQuestionTitle" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxContents" runat="server" Columns="50" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBoxContents" ValidationGroup="Append" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelQuestionType" runat="server" /></td>
            <td>
                <sylarel:DropDownList ID="CustomDropDownListType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CustomDropDownListType_SelectedIndexChanged" />
                <sylarel:Label ID="LabelInputRows" runat="server" />
                <sylarel:TextBox ID="TextBoxInputRows" runat="server" Columns="3" />
                <validator:RangeFigureValidator ID="RangeFigureValidator2" runat="server" ControlToValidate="TextBoxInputRows" MinimumValue="1" MaximumValue="20" ValidationGroup="Append" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelOrder" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxOrder" runat="server" Columns="5" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="CustomTextBoxOrder" ValidationGroup="Append" />
                <validator:RangeFigureValidator ID="RangeFigureValidator1" runat="server" ControlToValidate="CustomTextBoxOrder" MinimumValue="0" MaximumValue="9999" ValidationGroup="Append" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:ValidatorButton ID="CustomButtonEdit" runat="server" ValidationGroup="Append" OnClick="CustomButtonEdit_Click" /></td>
        </tr>
    </table>
    <sylarel:MenuTable ID="MenuTableQuestionList" runat="server" />
</asp:Content>
