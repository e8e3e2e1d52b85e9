<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebApplication.Admin.Default" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Administration</title></head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr>
                <td><sylarel:Label ID="LabelUserName" runat="server" /></td>
                <td>
                    <sylarel:TextBox ID="TextBoxUsername" runat="server" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxUsername" />
                </td>
            </tr>
            <tr>
                <td><sylarel:Label ID="LabelPassword" runat="server" /></td>
                <td>
                    <sylarel:TextBox ID="TextBoxPassword" runat="server" TextMode="Password" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxPassword" />
                </td>
            </tr>
            <tr>
                <td></td>
                <td><sylarel:VerifyCodeTextBox ID="VerifyCodeTextBox1" runat="server" /></td>
            </tr>
            <tr>
                <td></td>
                <td><sylarel:Button ID="ButtonLogin" runat="server" OnClick="ButtonLogin_Click" /></td>
            </tr>
        </table>
    </form>
</body>
</html>
