<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.UserManager.GroupManagement" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:Button ID="ButtonAppend" runat="server" CausesValidation="false" OnClick="Append_Click" />
    <sylarel:MenuTable ID="MenuTable1" runat="server" />
</asp:Content>
