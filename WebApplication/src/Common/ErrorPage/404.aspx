<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebApplication.Common.ErrorPage._404" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>404</title></head>
<body>
    <form runat="server">
        <p><sylarel:Label ID="LabelMessage" runat="server" /></p>
        <p><a href="javascript:history.back()"><sylarel:Label ID="DisplayLabelReturn" runat="server" /></a> <sylarel:HyperLink ID="HyperLinkTop" runat="server" /></p>
    </form>
</body>
</html>
