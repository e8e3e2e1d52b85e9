<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.SideArea.SideAreaEditor" %>
<%@ Register Src="~/WebParts/SylarelEditorBox.ascx" TagName="SylarelEditorBox" TagPrefix="uc1" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:Label ID="LabelDesc" runat="server" /><br />
    <uc1:SylarelEditorBox ID="SylarelEditorBox1" runat="server" />
    <sylarel:ValidatorButton ID="SylarelButtonUpdate" runat="server" OnClick="SylarelButtonUpdate_Click" />
</asp:Content>
