<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Settings.SettingsManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr>
            <td><sylarel:Label ID="DisplayLabelCompanyName" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxCompanyName" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBoxCompanyName" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelEmail" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxEmail" runat="server" />
                <br /><sylarel:Label ID="LabelMailDes" runat="server" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelIsSiteOpen" runat="server" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonIsSiteOpenYes" runat="server" GroupName="IsSiteOpen" Text="Yes" />
                <sylarel:RadioButton ID="RadioButtonIsSiteOpenNo" runat="server" GroupName="IsSiteOpen" Text="No" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelAllowRegist" runat="server" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonAllowRegistYes" runat="server" GroupName="AllowRegist" Text="Yes" />
                <sylarel:RadioButton ID="RadioButtonAllowRegistNo" runat="server" GroupName="AllowRegist" Text="No" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:ValidatorButton ID="CustomButton1" runat="server" Text="Update" OnClick="CustomButton1_Click" /></td>
        </tr>
    </table>
</asp:Content>
