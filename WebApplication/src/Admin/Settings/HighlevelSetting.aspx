<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Settings.HighlevelSetting" %>
<%@ Register TagPrefix="pr" Namespace="PriteRex.Controls" Assembly="PriteRex" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><sylarel:Label ID="DisplayLabelNotify" runat="server" /></p>
    <h4><sylarel:Label ID="DisplayLabelDbDetails" runat="server" /></h4>
    <table>
        <tr>
            <td><sylarel:Label ID="DisplayLabelDbAddress" runat="server" /></td>
            <td><sylarel:TextBox ID="CustomTextBoxDbAddress" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelDbPassword" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxDbPassword" runat="server" TextMode="Password" />
                <br /><sylarel:Label ID="LabelDBPwDes" runat="server" />
            </td>
        </tr>
    </table>
    <h4><sylarel:Label ID="DisplayLabelAdminDetails" runat="server" /></h4>
    <table>
        <tr>
            <td><sylarel:Label ID="DisplayLabelAdminCulture" runat="server" /></td>
            <td><sylarel:DropDownList ID="DropDownListAdminCulture" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelBackup" runat="server" /></td>
            <td><sylarel:TextBox ID="CustomTextBoxBackupPath" runat="server" /></td>
        </tr>
    </table>
    <h4><sylarel:Label ID="DisplayLabelPageDetails" runat="server" /></h4>
    <table>
        <tr>
            <td><sylarel:Label ID="DisplayLabelPageDefaultCulture" runat="server" /></td>
            <td><pr:SelectCulture ID="SelectCulturePageCulture" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelNewCulture" runat="server" Text="New language" /></td>
            <td>
                <sylarel:DropDownList ID="DropDownListNewCulture" runat="server" />
                <sylarel:Button ID="ButtonCreateNewCulture" runat="server" Text="Create" CausesValidation="false" OnClick="ButtonCreateNewCulture_Click" />
            </td>
        </tr>
    </table>
    <h4><sylarel:Label ID="LabelCoreSetting" runat="server" /></h4>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelTrace" runat="server" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonCoreTraceOn" runat="server" GroupName="CoreTrace" Text="On" />
                <sylarel:RadioButton ID="RadioButtonCoreTraceOff" runat="server" GroupName="CoreTrace" Text="Off" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelDataCacheTime" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxDataCacheTime" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxDataCacheTime" />
                <validator:RangeFigureValidator ID="RangeFigureValidator1" runat="server" ControlToValidate="TextBoxDataCacheTime" MinimumValue="0" MaximumValue="1440" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelDataCacheCount" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxDataCacheCount" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxDataCacheCount" />
                <validator:RangeFigureValidator ID="RangeFigureValidator2" runat="server" ControlToValidate="TextBoxDataCacheCount" MinimumValue="0" MaximumValue="100000" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:ValidatorButton ID="CustomButtonUpdate" runat="server" OnClick="CustomButton1_Click" /></td>
        </tr>
    </table>
</asp:Content>
