<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.NewsLetter.NewsLetterEdit" %>
<%@ Register TagPrefix="uc" TagName="SylarelEditorBox" Src="~/WebParts/SylarelEditorBox.ascx" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table class="AdminTable">
        <tr>
            <td><sylarel:Label ID="DisplayLabelTitle" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxTitle" runat="server" Width="400px" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBoxTitle" />
                <validator:RangeStringValidator ID="RangeStringValidator1" runat="server" ControlToValidate="CustomTextBoxTitle" MaximumValue="255" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelTags" runat="server" /></td>
            <td><sylarel:DropDownList ID="CustomDropDownListTagList" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelAddTag" runat="server" /></td>
            <td>
                <sylarel:TextBox ID="CustomTextBoxAddTag" runat="server" />
                <validator:RangeStringValidator ID="RangeStringValidator2" runat="server" ControlToValidate="CustomTextBoxAddTag" MaximumValue="50" />
                <sylarel:Label ID="LabelNewTags" runat="server" />
            </td>
        </tr>
        <tr>
            <td><sylarel:Label ID="DisplayLabelContent" runat="server" /></td>
            <td>
                <uc:SylarelEditorBox ID="SylarelEditorBox1" runat="server" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="SylarelEditorBox1" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td><sylarel:ValidatorButton ID="CustomButtonUpdate" runat="server" OnClick="CustomButtonUpdate_Click" /></td>
        </tr>
    </table>
</asp:Content>
