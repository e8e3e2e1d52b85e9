<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.UserManager.UserAppend" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table class="AdminTable">
        <tr>
            <td><sylarel:Label ID="DisplayLabelUserNameTitle" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxUsername" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBoxUsername" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelPassword" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxPassword" runat="server" TextMode="Password" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="CustomTextBoxPassword" /><br />
                <sylarel:TextBox ID="CustomTextBoxPasswordConfirm" runat="server" TextMode="Password" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelFriendlyName" runat="server" /></td>
            <td><sylarel:TextBox ID="TextBoxFriendlyName" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelUserGroup" runat="server" /></td>
            <td><sylarel:DropDownList ID="DropDownListUserGroup" runat="server" /></td>
        </tr>
    </table>
    <sylarel:ValidatorButton ID="CustomButtonRegist" runat="server" OnClick="CustomButtonUpdate_Click" />
</asp:Content>
