<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebApplication.WebParts.SylarelEditorBox" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" Width="100%" Height="300px" />
