<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.UserManager.GroupEdit" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table class="AdminTable">
        <tr>
            <td><sylarel:Label ID="LabelGroupName" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxGroupName" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxGroupName" />
                <validator:RangeStringValidator ID="RangeStringValidator1" runat="server" ControlToValidate="TextBoxGroupName" MinimumValue="1" MaximumValue="50" />
            </td>
        </tr>
    </table>
    <sylarel:Button ID="ButtonUpdate" runat="server" OnClick="ButtonUpdate_Click" />
</asp:Content>
