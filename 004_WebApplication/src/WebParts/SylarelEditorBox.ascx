<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebApplication.WebParts.SylarelEditorBox" %>
<%@ Register Assembly="WebApplication" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" Height="300px" />
