<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebApplication.Common.ErrorPage.OperationError" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Error</title></head>
<body>
    <form id="form1" runat="server">
        <h2><sylarel:Label ID="DisplayLabelTitle" runat="server" /></h2>
        <p><sylarel:Label ID="DisplayLabel1" runat="server" IsEncodeHtml="false" /></p>
        <p><a href="javascript:history.back()">&lt;&lt;</a></p>
    </form>
</body>
</html>
