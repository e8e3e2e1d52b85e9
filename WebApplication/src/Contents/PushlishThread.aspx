<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.PushlishThread" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <div id="Content">
        <table class="PostForm">
            <tr>
                <td><sylarel:Label ID="LabelUserName" runat="server" /></td>
                <td>
                    <sylarel:TextBox ID="TextBoxUserName" runat="server" MaxLength="50" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBoxUserName" />
                    <validator:RangeStringValidator ID="RangeStringValidator3" runat="server" ControlToValidate="TextBoxUserName" MaximumValue="50" />
                </td>
            </tr>
            <tr>
                <td><sylarel:Label ID="LabelTitle" runat="server" /></td>
                <td>
                    <sylarel:TextBox ID="TextBoxTitle" runat="server" MaxLength="100" Width="400px" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxTitle" />
                    <validator:RangeStringValidator ID="RangeStringValidator1" runat="server" ControlToValidate="TextBoxTitle" MaximumValue="100" />
                </td>
            </tr>
            <tr>
                <td><sylarel:Label ID="LabelContent" runat="server" /></td>
                <td>
                    <sylarel:TextBox ID="TextBoxContent" runat="server" TextMode="MultiLine" Rows="10" Width="400px" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxContent" />
                    <validator:RangeStringValidator ID="RangeStringValidator2" runat="server" ControlToValidate="TextBoxContent" MaximumValue="5000" />
                </td>
            </tr>
            <tr>
                <td></td>
                <td><sylarel:VerifyCodeTextBox ID="VerifyCodeTextBox1" runat="server" /></td>
            </tr>
            <tr>
                <td></td>
                <td>
                    <sylarel:Button ID="ButtonInsert" runat="server" Text="Post" OnClick="ButtonInsert_Click" />
                    <sylarel:Button ID="ButtonUpdate" runat="server" Text="Update" OnClick="ButtonUpdate_Click" />
                    <sylarel:Button ID="ButtonCancel" runat="server" CausesValidation="false" OnClick="ButtonCancel_Click" />
                </td>
            </tr>
        </table>
    </div>
</asp:Content>
