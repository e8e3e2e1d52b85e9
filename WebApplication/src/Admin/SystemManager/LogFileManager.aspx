<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.SystemManager.LogFileManager" %>
<%@ Register Src="~/WebParts/FileGridView.ascx" TagPrefix="uc" TagName="FileGridView" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:FileGridView ID="SylarelGridView1" runat="server" />
</asp:Content>
