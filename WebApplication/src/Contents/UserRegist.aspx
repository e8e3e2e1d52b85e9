<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.UserRegist" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <h3><sylarel:Label ID="Label14" runat="server" Text="Account" /></h3>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelUserid" runat="server" Text="User ID" /> <sylarel:Label ID="Label" runat="server" Text="*" /></td>
            <td><sylarel:TextBox ID="TextBoxUserid" runat="server" />
                <sylarel:Button ID="ButtonCheckUserExists" runat="server" Text="Check ID" ValidationGroup="CheckUser" OnClick="ButtonCheckUserExists_Click" /> <sylarel:Label ID="LabelUseridExp" runat="server" Text="(3 to 20 characters)" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxUserid" />
                <validator:RangeStringValidator ID="RangeStringValidator6" runat="server" ControlToValidate="TextBoxUserid" MinimumValue="3" MaximumValue="20" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="TextBoxUserid" ValidationGroup="CheckUser" />
                <validator:RangeStringValidator ID="RangeStringValidator7" runat="server" ControlToValidate="TextBoxUserid" MinimumValue="3" MaximumValue="20" ValidationGroup="CheckUser" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelPassword" runat="server" Text="Password" /> <sylarel:Label ID="Label0" runat="server" Text="*" /></td>
            <td><sylarel:TextBox ID="TextBoxPassword" runat="server" TextMode="Password" /> <sylarel:Label ID="LabelPasswordExp" runat="server" Text="(6 to 20 letters and digits, with both)" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxPassword" />
                <validator:ComplexStringValidator ID="ComplexStringValidator1" runat="server" ControlToValidate="TextBoxPassword" MinLength="6" MaxLength="20" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelPasswordConfirm" runat="server" Text="Confirm password" /> <sylarel:Label ID="Label1" runat="server" Text="*" /></td>
            <td><sylarel:TextBox ID="TextBoxPasswordConfirm" runat="server" TextMode="Password" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBoxPasswordConfirm" />
                <validator:CompareStringValidator ID="CompareStringValidator1" runat="server" ControlToValidate="TextBoxPasswordConfirm" ControlToCompare="TextBoxPassword" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelEmail" runat="server" Text="E-mail" /> <sylarel:Label ID="Label2" runat="server" Text="*" /></td>
            <td><sylarel:TextBox ID="TextBoxPcEmail" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBoxPcEmail" />
                <validator:EmailValidator ID="EmailValidator1" runat="server" ControlToValidate="TextBoxPcEmail" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelNickName" runat="server" Text="Nickname" /> <sylarel:Label ID="Label18" runat="server" Text="*" /></td>
            <td><sylarel:TextBox ID="TextBoxNickName" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="TextBoxNickName" />
                <validator:RangeStringValidator ID="RangeStringValidator8" runat="server" ControlToValidate="TextBoxNickName" MaximumValue="50" /></td>
        </tr>
    </table>
    <h3><sylarel:Label ID="Label15" runat="server" Text="Personal details" /></h3>
    <p><sylarel:Label ID="LabelUseridExp4" runat="server" Text="Optional." /></p>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelSimei" runat="server" Text="Name" /></td>
            <td><sylarel:TextBox ID="TextBoxSimeiSei" runat="server" /> <sylarel:TextBox ID="TextBoxSimeiMei" runat="server" /> <sylarel:Label ID="LabelUseridExp7" runat="server" Text="(family name, given name)" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelFurigana" runat="server" Text="Name in katakana" /></td>
            <td><sylarel:TextBox ID="TextBoxFuriganaSei" runat="server" />
                <validator:CharTypeValidator ID="CharTypeValidator1" runat="server" ControlToValidate="TextBoxFuriganaSei" />
                <sylarel:TextBox ID="TextBoxFuriganaMei" runat="server" />
                <validator:CharTypeValidator ID="CharTypeValidator2" runat="server" ControlToValidate="TextBoxFuriganaMei" />
                <sylarel:Label ID="LabelUseridExp6" runat="server" Text="(full-width katakana)" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelBirthday" runat="server" Text="Birthday" /></td>
            <td>
                <sylarel:DropDownList ID="DropDownListYear" runat="server" /> <sylarel:Label ID="LabelYear" runat="server" Text="Year" />
                <sylarel:DropDownList ID="DropDownListMonth" runat="server" /> <sylarel:Label ID="LabelMonth" runat="server" Text="Month" />
                <sylarel:DropDownList ID="DropDownListDay" runat="server" /> <sylarel:Label ID="LabelDay" runat="server" Text="Day" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelSex" runat="server" Text="Sex" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonSexMan" runat="server" GroupName="Sex" Text="Male" Checked="true" />
                <sylarel:RadioButton ID="RadioButtonSexWomen" runat="server" GroupName="Sex" Text="Female" />
            </td>
        </tr>
    </table>
    <h3><sylarel:Label ID="Label16" runat="server" Text="Contact" /></h3>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelRegisterName" runat="server" Text="Registered as" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonRegisterNameJitaku" runat="server" GroupName="RegisterName" Text="Home" Checked="true" />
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
            <td><sylarel:Label ID="LabelTodofu" runat="server" Text="Prefecture" /></td>
            <td>
                <sylarel:DropDownList ID="DropDownListTodofu" runat="server">
                    <asp:ListItem Value="" Text="" />
                    <asp:ListItem>Hokkaido</asp:ListItem>
                    <asp:ListItem>Aomori</asp:ListItem>
                    <asp:ListItem>Iwate</asp:ListItem>
                    <asp:ListItem>Miyagi</asp:ListItem>
                    <asp:ListItem>Akita</asp:ListItem>
                    <asp:ListItem>Yamagata</asp:ListItem>
                    <asp:ListItem>Fukushima</asp:ListItem>
                    <asp:ListItem>Ibaraki</asp:ListItem>
                    <asp:ListItem>Tochigi</asp:ListItem>
                    <asp:ListItem>Gunma</asp:ListItem>
                    <asp:ListItem>Saitama</asp:ListItem>
                    <asp:ListItem>Chiba</asp:ListItem>
                    <asp:ListItem>Tokyo</asp:ListItem>
                    <asp:ListItem>Kanagawa</asp:ListItem>
                    <asp:ListItem>Niigata</asp:ListItem>
                    <asp:ListItem>Toyama</asp:ListItem>
                    <asp:ListItem>Ishikawa</asp:ListItem>
                    <asp:ListItem>Fukui</asp:ListItem>
                    <asp:ListItem>Yamanashi</asp:ListItem>
                    <asp:ListItem>Nagano</asp:ListItem>
                    <asp:ListItem>Gifu</asp:ListItem>
                    <asp:ListItem>Shizuoka</asp:ListItem>
                    <asp:ListItem>Aichi</asp:ListItem>
                    <asp:ListItem>Mie</asp:ListItem>
                    <asp:ListItem>Shiga</asp:ListItem>
                    <asp:ListItem>Kyoto</asp:ListItem>
                    <asp:ListItem>Osaka</asp:ListItem>
                    <asp:ListItem>Hyogo</asp:ListItem>
                    <asp:ListItem>Nara</asp:ListItem>
                    <asp:ListItem>Wakayama</asp:ListItem>
                    <asp:ListItem>Tottori</asp:ListItem>
                    <asp:ListItem>Shimane</asp:ListItem>
                    <asp:ListItem>Okayama</asp:ListItem>
                    <asp:ListItem>Hiroshima</asp:ListItem>
                    <asp:ListItem>Yamaguchi</asp:ListItem>
                    <asp:ListItem>Tokushima</asp:ListItem>
                    <asp:ListItem>Kagawa</asp:ListItem>
                    <asp:ListItem>Ehime</asp:ListItem>
                    <asp:ListItem>Kochi</asp:ListItem>
                    <asp:ListItem>Fukuoka</asp:ListItem>
                    <asp:ListItem>Saga</asp:ListItem>
                    <asp:ListItem>Nagasaki</asp:ListItem>
                    <asp:ListItem>Kumamoto</asp:ListItem>
                    <asp:ListItem>Oita</asp:ListItem>
                    <asp:ListItem>Miyazaki</asp:ListItem>
                    <asp:ListItem>Kagoshima</asp:ListItem>
                    <asp:ListItem>Okinawa</asp:ListItem>
                </sylarel:DropDownList>
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelKunsiku" runat="server" Text="City" /></td>
            <td><sylarel:TextBox ID="TextBoxKunsiku" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelJyusyo" runat="server" Text="Address" /></td>
            <td><sylarel:TextBox ID="TextBoxJyusyo" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelMobileEmail" runat="server" Text="Mobile e-mail" /></td>
            <td><sylarel:TextBox ID="TextBoxMobileEmail" runat="server" /> <sylarel:Label ID="LabelUseridExp8" runat="server" Text="" />
                <validator:EmailValidator ID="EmailValidator2" runat="server" ControlToValidate="TextBoxMobileEmail" /></td>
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
    <p><sylarel:VerifyCodeTextBox ID="VerifyCodeTextBox1" runat="server" /></p>
    <p><sylarel:Button ID="ButtonConfirm" runat="server" Text="Register" OnClick="ButtonConfirm_Click" /></p>
</asp:Content>
