<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.UserLogin" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <asp:Panel ID="Panel1" runat="server" DefaultButton="ButtonLogin">
        <h2><sylarel:Label ID="LabelTitle" runat="server" /></h2>
        <table>
            <tr>
                <td><sylarel:Label ID="LabelUserName" runat="server" /></td>
                <td><sylarel:TextBox ID="TextBoxUsername" runat="server" /></td>
            </tr>
            <tr>
                <td><sylarel:Label ID="LabelPassword" runat="server" /></td>
                <td><sylarel:TextBox ID="TextBoxPassword" runat="server" TextMode="Password" /></td>
            </tr>
            <tr>
                <td></td>
                <td><sylarel:VerifyCodeTextBox ID="VerifyCodeTextBox1" runat="server" /></td>
            </tr>
            <tr>
                <td></td>
                <td><sylarel:ValidatorButton ID="ButtonLogin" runat="server" OnClick="ButtonLogin_Click" /></td>
            </tr>
        </table>
        <p>
            <sylarel:HyperLink ID="HyperLinkRegist" runat="server" Text="Register" />
            <sylarel:HyperLink ID="HyperLinkForgetPassword" runat="server" />
        </p>
    </asp:Panel>
    <asp:Panel ID="PanelStatus" runat="server">
        <p>
            <sylarel:HyperLink ID="HyperLinkProfile" runat="server" Text="Edit profile" />
            <sylarel:HyperLink ID="HyperLinkChangePassword" runat="server" Text="Change password" />
            <sylarel:LinkButton ID="CustomLinkButtonLogout" runat="server" OnClick="CustomLinkButtonLogout_Click" />
        </p>
    </asp:Panel>
</asp:Content>
