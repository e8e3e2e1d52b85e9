<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebApplication.Rss2_0" %>
<form id="form1" runat="server"></form>
