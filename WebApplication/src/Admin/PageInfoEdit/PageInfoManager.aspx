<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.PageInfoEdit.PageInfoManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:Label ID="LabelMessage" runat="server" /><br />
    <asp:Button ID="ButtonAppend" runat="server" OnClick="ButtonAppend_Click" />
    <sylarel:MenuTable ID="MenuTable1" runat="server" />
</asp:Content>
