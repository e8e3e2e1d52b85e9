<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.EditProfile" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <h3><sylarel:Label ID="Label14" runat="server" Text="Account" /></h3>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelEmail" runat="server" Text="E-mail" /> <sylarel:Label ID="Label2" runat="server" Text="*" /></td>
            <td><sylarel:TextBox ID="TextBoxPcEmail" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBoxPcEmail" />
                <validator:EmailValidator ID="EmailValidator1" runat="server" ControlToValidate="TextBoxPcEmail" /></td>
        </tr>
    </table>
    <h3><sylarel:Label ID="Label16" runat="server" Text="Contact" /></h3>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelRegisterName" runat="server" Text="Registered as" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonRegisterNameJitaku" runat="server" GroupName="RegisterName" Text="Home" />
                <sylarel:RadioButton ID="RadioButtonRegisterNameKinnmu" runat="server" GroupName="RegisterName" Text="Work" />
                <sylarel:RadioButton ID="RadioButtonRegisterNameOther" runat="server" GroupName="RegisterName" Text="Other:" />
                <sylarel:TextBox ID="TextBoxRegisterNameOther" runat="server" />
                <validator:RangeStringValidator ID="RangeStringValidator5" runat="server" ControlToValidate="TextBoxRegisterNameOther" MaximumValue="20" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelYubin" runat="server" Text="Zip code" /></td>
            <td><sylarel:TextBox ID="TextBoxYubin" runat="server" /> <sylarel:Label ID="LabelUseridExp5" runat="server" Text="(7 digits)" />
                <validator:ZipcodeJapanValidator ID="ZipcodeJapanValidator1" runat="server" ControlToValidate="TextBoxYubin" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelJyusyo" runat="server" Text="Address" /></td>
            <td><sylarel:TextBox ID="TextBoxJyusyo" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelHomePhone" runat="server" Text="Phone" /></td>
            <td><sylarel:TextBox ID="TextBoxHomePhone" runat="server" /> <sylarel:Label ID="LabelUseridExp3" runat="server" Text="(10 or 11 digits)" />
                <validator:PhoneNumberJapan ID="PhoneNumberJapan3" runat="server" ControlToValidate="TextBoxHomePhone" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelFax" runat="server" Text="Fax" /></td>
            <td><sylarel:TextBox ID="TextBoxFax" runat="server" /> <sylarel:Label ID="LabelUseridExp2" runat="server" Text="(10 or 11 digits)" />
                <validator:PhoneNumberJapan ID="PhoneNumberJapan1" runat="server" ControlToValidate="TextBoxFax" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelMobilePhone" runat="server" Text="Mobile phone" /></td>
            <td><sylarel:TextBox ID="TextBoxMobilePhone" runat="server" /> <sylarel:Label ID="LabelUseridExp1" runat="server" Text="(10 or 11 digits)" />
                <validator:PhoneNumberJapan ID="PhoneNumberJapan2" runat="server" ControlToValidate="TextBoxMobilePhone" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelMobileEmail" runat="server" Text="Mobile e-mail" /></td>
            <td><sylarel:TextBox ID="TextBoxMobileEmail" runat="server" /> <sylarel:Label ID="LabelUseridExp8" runat="server" Text="" />
                <validator:EmailValidator ID="EmailValidator2" runat="server" ControlToValidate="TextBoxMobileEmail" /></td>
        </tr>
    </table>
    <h3><sylarel:Label ID="Label17" runat="server" Text="Other details" /></h3>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelSecretQuestion" runat="server" Text="Secret question" /></td>
            <td>
                <sylarel:DropDownList ID="DropDownListSecretQuestion" runat="server">
                    <asp:ListItem Value="1" Text="What is your mother's maiden name?" />
                    <asp:ListItem Value="2" Text="What was the name of your first pet?" />
                    <asp:ListItem Value="3" Text="In which town were you born?" />
                </sylarel:DropDownList>
                <sylarel:Label ID="LabelUseridExp0" runat="server" Text="(asked when you forget your password)" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelSecretAnswer" runat="server" Text="Answer" /></td>
            <td><sylarel:TextBox ID="TextBoxSecretAnswer" runat="server" />
                <validator:RangeStringValidator ID="RangeStringValidator3" runat="server" ControlToValidate="TextBoxSecretAnswer" MaximumValue="100" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelCompany" runat="server" Text="Company" /></td>
            <td><sylarel:TextBox ID="TextBoxCompany" runat="server" />
                <validator:RangeStringValidator ID="RangeStringValidator2" runat="server" ControlToValidate="TextBoxCompany" MaximumValue="100" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelOfficialPosition" runat="server" Text="Position" /></td>
            <td><sylarel:TextBox ID="TextBoxOfficialPosition" runat="server" />
                <validator:RangeStringValidator ID="RangeStringValidator1" runat="server" ControlToValidate="TextBoxOfficialPosition" MaximumValue="50" /></td>
        </tr>
    </table>
    <p><sylarel:Button ID="ButtonUpdate" runat="server" Text="Update" OnClick="CustomButtonUpdate_Click" /></p>
</asp:Content>
