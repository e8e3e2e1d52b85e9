<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Internal/Common/InternalHead.Master" Inherits="WebApplication.Internal.InternalPage" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <ul>
        <li><a href="Schedule/Default.aspx"><%= SYLAREL.Core.MessageManager.GetValue("ScheduleD0008") %></a></li>
    </ul>
    <sylarel:Label ID="LabelHelp" runat="server" />
</asp:Content>
