<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebApplication.Contents.Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body><form runat="server"></form></body>
</html>
