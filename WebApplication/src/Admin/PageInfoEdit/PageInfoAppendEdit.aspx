<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.PageInfoEdit.PageInfoAppendEdit" %>
<%@ Register Src="~/WebParts/SylarelEditorBox.ascx" TagName="SylarelEditorBox" TagPrefix="uc1" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table class="AdminTable">
        <tr>
            <td><asp:Label ID="LabelCulture" runat="server" /></td>
            <td><asp:Label ID="LabelCurrentCulture" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="LabelTitle" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxTitle" runat="server" Width="400px" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBoxTitle" />
                <validator:RangeStringValidator ID="RangeStringValidator1" runat="server" ControlToValidate="CustomTextBoxTitle" MinimumValue="1" MaximumValue="100" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelBelongto" runat="server" /></td>
            <td><sylarel:DropDownList ID="CustomDropDownListPageList" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelOrder" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxOrder" runat="server" Width="60px" />
                <validator:RangeFigureValidator ID="FigureRangeValidator1" runat="server" ControlToValidate="CustomTextBoxOrder" MinimumValue="0" MaximumValue="9999" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="CustomTextBoxOrder" />
                <sylarel:Label ID="DisplayLabelOrderScr" runat="server" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelKeyword" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxKeyword" runat="server" Width="400px" />
                <sylarel:Label ID="LabelSeoHelp" runat="server" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelShowInMenu" runat="server" /></td>
            <td>
                <sylarel:RadioButton ID="RadioButtonShowInMenuYes" runat="server" GroupName="ShowInMenu" Text="Yes" Checked="true" />
                <sylarel:RadioButton ID="RadioButtonShowInMenuNo" runat="server" GroupName="ShowInMenu" Text="No" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelReadUserGroup" runat="server" Text="Read groups" /></td>
            <td>
                <asp:CheckBoxList ID="CheckBoxListReadUserGroup" runat="server" DataTextField="GroupName" DataValueField="GroupID" RepeatDirection="Horizontal" />
                <sylarel:Label ID="LabelAccess" runat="server" />
            </td>
        </tr>
        <tr>
            <td colspan="2">
                <asp:Label ID="LabelContents" runat="server" /><br />
                <uc1:SylarelEditorBox ID="SylarelEditorBox1" runat="server" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelLinkImage" runat="server" /></td>
            <td>
                <input type="text" id="xImagePath" name="xImagePath" style="width:400px" value="<%= HttpUtility.HtmlAttributeEncode(linkImage_) %>" />
                <sylarel:Label ID="DisplayLabelImageNotfiy" runat="server" /><br />
                <sylarel:ImageView ID="ImageViewLink" runat="server" Width="120px" Height="90px" />
                <sylarel:ValidatorButton ID="CustomButtonDeleteLinkImage" runat="server" Enabled="false" CausesValidation="false" OnClick="CustomButtonDeleteLinkImage_Click" />
            </td>
        </tr>
    </table>
    <sylarel:Button ID="CustomButtonUpdate" runat="server" OnClick="ButtonAccess_Click" />
</asp:Content>
