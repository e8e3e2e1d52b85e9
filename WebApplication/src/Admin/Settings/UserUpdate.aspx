<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Settings.UserUpdate" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table class="AdminTable">
        <tr>
            <td><sylarel:Label ID="DisplayLabelUserNameTitle" runat="server" /></td>
            <td><sylarel:Label ID="DisplayLabelUsername" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelPassword" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxPasswordChange" runat="server" TextMode="Password" />
                <validator:ComplexStringValidator ID="ComplexStringValidator1" runat="server" ControlToValidate="CustomTextBoxPasswordChange" MinLength="6" MaxLength="20" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelPasswordConfirm" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxPasswordConfirm" runat="server" TextMode="Password" />
                <validator:CompareStringValidator ID="CompareStringValidator1" runat="server" ControlToValidate="CustomTextBoxPasswordConfirm" ControlToCompare="CustomTextBoxPasswordChange" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelLevelTitle" runat="server" /></td>
            <td><sylarel:DropDownList ID="DropDownListGroupInfo" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelFriendlyName" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxFriendlyName" runat="server" />
                <validator:RangeStringValidator ID="RangeStringValidator1" runat="server" ControlToValidate="TextBoxFriendlyName" MinimumValue="0" MaximumValue="50" />
            </td>
        </tr>
    </table>
    <sylarel:ValidatorButton ID="CustomButtonUpdate" runat="server" OnClick="CustomButtonUpdate_Click" />
</asp:Content>
