<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Settings.EmailSetting" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr>
            <td><sylarel:Label ID="DisplayLabelServername" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxServerName" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBoxServerName" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelPort" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxPort" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="CustomTextBoxPort" />
                <validator:RangeFigureValidator ID="RangeFigureValidator1" runat="server" ControlToValidate="CustomTextBoxPort" MinimumValue="1" MaximumValue="65535" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelUsername" runat="server" /></td>
            <td><sylarel:TextBox ID="CustomTextBoxUserName" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelPW" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxPassword" runat="server" TextMode="Password" />
                <br /><sylarel:Label ID="LabelPwDes" runat="server" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelTarget" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxTarget" runat="server" />
                <br /><sylarel:Label ID="DisplayLabelTargetNotfy" runat="server" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td>
                <sylarel:ValidatorButton ID="CustomButtonTestConntect" runat="server" OnClick="CustomButtonTestConntect_Click" />
                <sylarel:ValidatorButton ID="CustomButtonSubmit" runat="server" OnClick="CustomButton1_Click" />
            </td>
        </tr>
    </table>
</asp:Content>
