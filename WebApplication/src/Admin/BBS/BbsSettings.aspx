<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.BBS.BbsSettings" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr>
            <td><sylarel:Label ID="LabelPageSize" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxPageSize" runat="server" MaxLength="3" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxPageSize" />
                <validator:FigureValidator ID="FigureValidator1" runat="server" ControlToValidate="TextBoxPageSize" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelVerifyImage" runat="server" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonYes" runat="server" GroupName="VerifyImage" Text="Yes" />
                <sylarel:RadioButton ID="RadioButtonNo" runat="server" GroupName="VerifyImage" Text="No" />
            </td>
        </tr>
    </table>
    <sylarel:Button ID="ButtonSetup" runat="server" OnClick="ButtonSetup_Click" />
</asp:Content>
