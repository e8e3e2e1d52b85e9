<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.UserManager.MessageToUser" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><sylarel:Label ID="LabelPageTitle" runat="server" /></h3>
    <table class="AdminTable">
        <tr>
            <td><sylarel:Label ID="LabelTitle" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxTitle" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxTitle" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelMessage" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxMessage" runat="server" TextMode="MultiLine" Rows="10" Columns="60" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxMessage" />
            </td>
        </tr>
    </table>
    <sylarel:Button ID="ButtonSend" runat="server" OnClick="ButtonSend_Click" />
</asp:Content>
