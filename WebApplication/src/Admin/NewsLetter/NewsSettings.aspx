<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.NewsLetter.NewsSettings" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:Label ID="LabelNewsCountInPage" runat="server" />
    <sylarel:TextBox ID="TextBoxNewsCountInPage" runat="server" Width="60px" />
    <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxNewsCountInPage" />
    <validator:RangeFigureValidator ID="RangeFigureValidator1" runat="server" ControlToValidate="TextBoxNewsCountInPage" MinimumValue="1" MaximumValue="1000" />
    <sylarel:Button ID="ButtonSetting" runat="server" OnClick="ButtonSetting_Click" />
</asp:Content>
