<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.ProductInfo.ClassificationAppend" %>
<%-- The category form (code: ClassificationAppend.aspx.cs); the list links it as ClassificationEdit.aspx?Action=append|edit. --%>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr>
            <td><asp:Label ID="LabelName" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBox1" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBox1" />
            </td>
        </tr>
        <tr>
            <td><asp:Label ID="LabelDetails" runat="server" /></td>
            <td><sylarel:TextBox ID="CustomTextBox2" runat="server" TextMode="MultiLine" Rows="4" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelKeyword" runat="server" /></td>
            <td><sylarel:TextBox ID="CustomTextBoxKeyword" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelOrder" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxOrder" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="CustomTextBoxOrder" />
                <validator:RangeFigureValidator ID="RangeFigureValidator1" runat="server" ControlToValidate="CustomTextBoxOrder" MinimumValue="0" MaximumValue="99999" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelLinkImage" runat="server" /></td>
            <td>
                <input type="text" name="xImagePath" value="<%= HttpUtility.HtmlAttributeEncode(linkImage_) %>" />
                <sylarel:Label ID="DisplayLabelImageNotfiy" runat="server" /><br />
                <sylarel:ImageView ID="ImageView1" runat="server" />
                <sylarel:ValidatorButton ID="CustomButtonDeleteLinkImage" runat="server" CausesValidation="false" OnClick="CustomButtonDeleteLinkImage_Click" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:Button ID="CustomButtonUpdate" runat="server" OnClick="CustomButtonUpdate_Click" /></td>
        </tr>
    </table>
</asp:Content>
