<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.UserManager.UserSettings" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table class="AdminTable">
        <tr>
            <td><sylarel:Label ID="LabelPassworkExpire" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxPasswordExpire" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxPasswordExpire" />
                <validator:RangeFigureValidator ID="RangeFigureValidator1" runat="server" ControlToValidate="TextBoxPasswordExpire" MinimumValue="0" MaximumValue="3650" />
                <sylarel:Label ID="LabelPasswordDes" runat="server" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelNewRegist" runat="server" /></td>
            <td><sylarel:DropDownList ID="DropDownListGroupInfoNewRegist" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelAdminPage" runat="server" /></td>
            <td><sylarel:DropDownList ID="DropDownListGroupInfoAdminPage" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelInternal" runat="server" /></td>
            <td><asp:CheckBoxList ID="CheckBoxListInternalUserGroup" runat="server" DataTextField="GroupName" DataValueField="GroupID" RepeatDirection="Horizontal" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelVerifyImage" runat="server" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonYes" runat="server" GroupName="VerifyImage" Text="Yes" />
                <sylarel:RadioButton ID="RadioButtonNo" runat="server" GroupName="VerifyImage" Text="No" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelNickName" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxNickName" runat="server" />
                <sylarel:Label ID="LabelNickNameDes" runat="server" />
            </td>
        </tr>
    </table>
    <sylarel:Button ID="ButtonUpdate" runat="server" OnClick="ButtonUpdate_Click" />
</asp:Content>
