<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.NewsLetter.NewsTagsManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><sylarel:Label ID="LabelTitle" runat="server" /></h3>
    <sylarel:Label ID="DisplayLabelTagName" runat="server" />
    <sylarel:TextBox ID="CustomTextBoxTagName" runat="server" ValidationGroup="AddTag" />
    <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CustomTextBoxTagName" ValidationGroup="AddTag" />
    <validator:RangeStringValidator ID="RangeStringValidator1" runat="server" ControlToValidate="CustomTextBoxTagName" MaximumValue="50" ValidationGroup="AddTag" />
    <sylarel:ValidatorButton ID="CustomButtonAddTag" runat="server" ValidationGroup="AddTag" OnClick="CustomButtonAddTag_Click" />
    <br /><br />
    <sylarel:MenuTable ID="MenuTableNewsTagList" runat="server" />
</asp:Content>
