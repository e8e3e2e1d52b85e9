<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.ChangePassword" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <h2><sylarel:Label ID="LabelTitle" runat="server" /></h2>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelOldPassword" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxOldPassword" runat="server" TextMode="Password" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxOldPassword" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelNewPassword" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxNewPassword" runat="server" TextMode="Password" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxNewPassword" />
                <validator:ComplexStringValidator ID="ComplexStringValidator1" runat="server" ControlToValidate="TextBoxNewPassword" MinLength="6" MaxLength="20" />
                <br /><sylarel:Label ID="LabelPasswordExp" runat="server" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelConfirmPassword" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxConfirmPassword" runat="server" TextMode="Password" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBoxConfirmPassword" />
                <validator:CompareStringValidator ID="CompareStringValidator1" runat="server" ControlToValidate="TextBoxConfirmPassword" ControlToCompare="TextBoxNewPassword" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:VerifyCodeTextBox ID="VerifyCodeTextBox1" runat="server" /></td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:Button ID="ButtonChangePassword" runat="server" OnClick="ButtonChangePassword_Click" /></td>
        </tr>
    </table>
</asp:Content>
