<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.ReturnPassword" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <p><sylarel:Label ID="DisplayLabelDetails" runat="server" /></p>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelUserIDDes" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxUserId" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBoxUserId" ValidationGroup="ByEmail" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:VerifyCodeTextBox ID="VerifyCodeTextBox1" runat="server" ValidationGroup="ByEmail" /></td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:Button ID="ButtonByEmail" runat="server" ValidationGroup="ByEmail" OnClick="ButtonByEmail_Click" /></td>
        </tr>
    </table>
    <h2><sylarel:Label ID="LabelTitle" runat="server" /></h2>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelUserName" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxUserName" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxUserName" ValidationGroup="ByQuestion" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelQuestion" runat="server" /></td>
            <td>
                <sylarel:DropDownList ID="DropDownListSecretQuestion" runat="server">
                    <asp:ListItem Value="1" Text="What is your mother's maiden name?" />
                    <asp:ListItem Value="2" Text="What was the name of your first pet?" />
                    <asp:ListItem Value="3" Text="In which town were you born?" />
                </sylarel:DropDownList>
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelAnswer" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxAnswer" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxAnswer" ValidationGroup="ByQuestion" />
                <validator:RangeStringValidator ID="RangeStringValidator1" runat="server" ControlToValidate="TextBoxAnswer" MaximumValue="100" ValidationGroup="ByQuestion" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:VerifyCodeTextBox ID="VerifyCodeTextBox2" runat="server" ValidationGroup="ByQuestion" /></td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:Button ID="ButtonSubmit" runat="server" ValidationGroup="ByQuestion" OnClick="ButtonSubmit_Click" /></td>
        </tr>
    </table>
</asp:Content>
