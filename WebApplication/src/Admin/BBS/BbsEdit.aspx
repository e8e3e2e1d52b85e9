<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.BBS.BbsEdit" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:Label ID="LabelName" runat="server" />
    <sylarel:TextBox ID="TextBoxBbsName" runat="server" MaxLength="255" />
    <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxBbsName" />
    <sylarel:Button ID="ButtonInsert" runat="server" OnClick="ButtonInsert_Click" />
</asp:Content>
