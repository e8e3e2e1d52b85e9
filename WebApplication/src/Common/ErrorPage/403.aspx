<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebApplication.Common.ErrorPage._403" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>403</title></head>
<body>
    <form runat="server">
        <p><sylarel:Label ID="LabelMessage" runat="server" /></p>
        <p><sylarel:HyperLink ID="HyperLinkLogin" runat="server" /> <sylarel:HyperLink ID="HyperLinkTop" runat="server" /></p>
    </form>
</body>
</html>
