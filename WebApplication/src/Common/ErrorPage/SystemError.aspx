<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebApplication.Common.ErrorPage.SystemError" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>System Error</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="Panelja" runat="server">
            <p>システムエラーが発生しました。お手数ですが、<sylarel:HyperLink ID="CustomHyperLinkAdminEmailjp" runat="server" Text="管理者" />までご連絡ください。</p>
        </asp:Panel>
        <asp:Panel ID="Panelen" runat="server">
            <p>A system error occurred. Please contact the <sylarel:HyperLink ID="CustomHyperLinkAdminEmailen" runat="server" Text="administrator" />.</p>
        </asp:Panel>
        <asp:Panel ID="Panelzh" runat="server">
            <p>系统发生错误，请联系<sylarel:HyperLink ID="CustomHyperLinkAdminEmailzh" runat="server" Text="管理员" />。</p>
        </asp:Panel>
        <asp:Label ID="Label2" runat="server" />
    </form>
</body>
</html>
