<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.Reservation" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <div id="SideMenu"><asp:PlaceHolder ID="PlaceHolderSideMenu" runat="server" /></div>
    <div id="Content">
        <h2><sylarel:Label ID="LabelReservationItemName" runat="server" /></h2>
        <div><sylarel:Label ID="LabelItemDetail" runat="server" /></div>
        <table>
            <tr>
                <td><sylarel:Label ID="LabelDate" runat="server" /></td>
                <td><sylarel:DropDownList ID="DropDownListDate" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="LabelBeginDatatime" runat="server" /></td>
                <td><sylarel:DropDownList ID="DropDownListBeginTime" runat="server" /></td>
            </tr>
            <tr>
                <td><sylarel:Label ID="LabelEndDatatime" runat="server" /></td>
                <td><sylarel:DropDownList ID="DropDownListEndTime" runat="server" /></td>
            </tr>
            <tr>
                <td><sylarel:Label ID="LabelUserName" runat="server" /></td>
                <td>
                    <sylarel:TextBox ID="TextBoxUserName" runat="server" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBoxUserName" />
                    <validator:RangeStringValidator ID="RangeStringValidator1" runat="server" ControlToValidate="TextBoxUserName" MaximumValue="100" />
                </td>
            </tr>
            <tr>
                <td><sylarel:Label ID="LabelUserPhoneDis" runat="server" /></td>
                <td>
                    <sylarel:TextBox ID="TextBoxPhone" runat="server" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxPhone" />
                    <validator:PhoneNumberJapan ID="PhoneNumberJapan1" runat="server" ControlToValidate="TextBoxPhone" />
                </td>
            </tr>
            <tr>
                <td><sylarel:Label ID="LabelUserMailDis" runat="server" /></td>
                <td>
                    <sylarel:TextBox ID="TextBoxMailAddress" runat="server" />
                    <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxMailAddress" />
                    <validator:EmailValidator ID="EmailValidator1" runat="server" ControlToValidate="TextBoxMailAddress" />
                </td>
            </tr>
            <tr>
                <td></td>
                <td><sylarel:VerifyCodeTextBox ID="VerifyCodeTextBox1" runat="server" /></td>
            </tr>
            <tr>
                <td></td>
                <td><sylarel:ValidatorButton ID="ButtonReservation" runat="server" OnClick="ButtonUpdate_Click" /></td>
            </tr>
        </table>
    </div>
</asp:Content>
