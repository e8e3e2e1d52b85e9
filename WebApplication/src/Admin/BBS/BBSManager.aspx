<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.BBS.BBSManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:Button ID="ButtonAdd" runat="server" CausesValidation="false" OnClick="ButtonAdd_Click" />
    <sylarel:MenuTable ID="MenuTable" runat="server" />
</asp:Content>
