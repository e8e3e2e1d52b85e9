<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.ProductInfo.ProductEdit" %>
<%@ Register TagPrefix="uc" TagName="SylarelEditorBox" Src="~/WebParts/SylarelEditorBox.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr>
            <td><asp:Label ID="LabelKindName" runat="server" /></td>
            <td><sylarel:DropDownList ID="CustomDropDownListKind" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelProductId" runat="server" /></td>
            <td><sylarel:TextBox ID="CustomTextBoxProductId" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="LabelProductName" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxProductName" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBoxProductName" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelOrder" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxOrder" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="CustomTextBoxOrder" />
                <validator:RangeFigureValidator ID="FigureRangeValidator1" runat="server" ControlToValidate="CustomTextBoxOrder" MinimumValue="0" MaximumValue="99999" />
            </td>
        </tr>
        <tr>
            <td><asp:Label ID="LabelPrice" runat="server" Text="Price" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxPrice" runat="server" />
                <validator:FinanceValueValidator ID="FinanceValueValidator1" runat="server" ControlToValidate="CustomTextBoxPrice" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelStockCount" runat="server" Text="Stock" /></td>
            <td>
                <sylarel:TextBox ID="TextBoxStockCount" runat="server" />
                <validator:FigureValidator ID="FigureValidator1" runat="server" ControlToValidate="TextBoxStockCount" EnableZero="true" />
            </td>
        </tr>
        <tr>
            <td><asp:Label ID="LabelOutline" runat="server" /></td>
            <td><sylarel:TextBox ID="CustomTextBoxProductOutline" runat="server" TextMode="MultiLine" Rows="3" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelKeyword" runat="server" /></td>
            <td><sylarel:TextBox ID="CustomTextBoxKeyword" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="LabelDetails" runat="server" /></td>
            <td><uc:SylarelEditorBox ID="SylarelEditorBox1" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelSelectImage" runat="server" /></td>
            <td>
                <input type="text" name="xImagePath" />
                <sylarel:Label ID="DisplayLabelImageNotfiy" runat="server" />
            </td>
        </tr>
        <tr>
            <td><asp:Label ID="LabelImageShow" runat="server" /></td>
            <td>
                <sylarel:ImageView ID="ImageView1" runat="server" />
                <sylarel:Label ID="DisplayLabelImageExisting" runat="server" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:Button ID="CustomButtonUpdate" runat="server" OnClick="ButtonUpdate_Click" /></td>
        </tr>
    </table>
</asp:Content>
