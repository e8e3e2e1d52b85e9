<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.ProductInfo.ProductSettings" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr>
            <td><sylarel:Label ID="LabelColumnCount" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxColumnCount" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxColumnCount" />
                <validator:RangeFigureValidator ID="RangeFigureValidator1" runat="server" ControlToValidate="TextBoxColumnCount" MinimumValue="1" MaximumValue="99" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelProductCountInPage" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxProductCountInPage" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxProductCountInPage" />
                <validator:RangeFigureValidator ID="RangeFigureValidator2" runat="server" ControlToValidate="TextBoxProductCountInPage" MinimumValue="1" MaximumValue="999" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelIsShowProduct" runat="server" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonIsShowProductYes" runat="server" GroupName="IsShowProduct" Text="Yes" />
                <sylarel:RadioButton ID="RadioButtonIsShowProductNo" runat="server" GroupName="IsShowProduct" Text="No" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelIsSupportShopping" runat="server" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonShoppingYes" runat="server" GroupName="Shopping" Text="Yes" />
                <sylarel:RadioButton ID="RadioButtonShoppingNo" runat="server" GroupName="Shopping" Text="No" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:Button ID="ButtonUpdate" runat="server" OnClick="ButtonUpdate_Click" /></td>
        </tr>
    </table>
</asp:Content>
