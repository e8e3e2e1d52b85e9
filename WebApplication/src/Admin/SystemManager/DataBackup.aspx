<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.SystemManager.DataBackup" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><sylarel:Label ID="DisplayLabelNotfy" runat="server" /></p>
    <p>
        <sylarel:ValidatorButton ID="CustomButtonDatabase" runat="server" OnClick="CustomButtonDatabase_Click" />
        <sylarel:ValidatorButton ID="CustomButtonConfigfile" runat="server" OnClick="CustomButtonConfigfile_Click" />
        <sylarel:ValidatorButton ID="CustomButtonAttach" runat="server" OnClick="CustomButtonAttach_Click" />
        <sylarel:ValidatorButton ID="CustomButtonLog" runat="server" OnClick="CustomButtonLog_Click" />
    </p>
    <p>
        <sylarel:HyperLink ID="CustomHyperLinkBf" runat="server" NavigateUrl="~/Admin/SystemManager/BackupFileManager.aspx" />
        <sylarel:HyperLink ID="CustomHyperLinkFileManager" runat="server" NavigateUrl="~/Admin/SystemManager/LogFileManager.aspx" />
    </p>
</asp:Content>
