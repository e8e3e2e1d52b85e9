<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Internal/Common/InternalHead.Master" Inherits="WebApplication.Internal.Schedule.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="ScheduleMenu">
        <sylarel:Calendar ID="Calendar1" runat="server" />
        <sylarel:Label ID="LabelGroupList" runat="server" />
    </div>
    <div id="ScheduleMain">
        <sylarel:HyperLink ID="HyperLinkRigist" runat="server" NavigateUrl="Edit.aspx" />
        <sylarel:ImageCanClick ID="ImageCanClickHelp" runat="server" />
        <sylarel:Label ID="LabelSchedule" runat="server" />
        <sylarel:PageDivider ID="PageDivider1" runat="server" Visible="false" />
    </div>
</asp:Content>
