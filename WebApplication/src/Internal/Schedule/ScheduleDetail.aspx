<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Internal/Common/InternalHead.Master" Inherits="WebApplication.Internal.Schedule.ScheduleDetail" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="ScheduleDetail">
        <tr><th><sylarel:Label ID="LabelTitleDes" runat="server" /></th><td><sylarel:Label ID="LabelTitle" runat="server" /></td></tr>
        <tr><th><sylarel:Label ID="LabelTimeDes" runat="server" /></th><td><sylarel:Label ID="LabelTime" runat="server" /></td></tr>
        <tr><th><sylarel:Label ID="LabelStatusDes" runat="server" /></th><td><sylarel:Label ID="LabelStatus" runat="server" /></td></tr>
        <tr><th><sylarel:Label ID="LabelAuthorDes" runat="server" Text="Author" /></th><td><sylarel:Label ID="LabelAuthor" runat="server" /></td></tr>
        <tr><th><sylarel:Label ID="LabelDescriptionDes" runat="server" /></th><td><sylarel:Label ID="LabelDescription" runat="server" /></td></tr>
        <tr><th><sylarel:Label ID="LabelJoinMemberDes" runat="server" /></th><td><sylarel:Label ID="LabelJoinMember" runat="server" /></td></tr>
        <tr><th><sylarel:Label ID="LabelHistoryDes" runat="server" /></th><td><sylarel:Label ID="LabelHistory" runat="server" /></td></tr>
    </table>
    <sylarel:Button ID="ButtonJoin" runat="server" OnClick="ButtonJoin_Click" />
    <sylarel:Button ID="ButtonQuite" runat="server" OnClick="ButtonQuite_Click" />
    <sylarel:Button ID="ButtonUpdate" runat="server" OnClick="ButtonUpdate_Click" />
    <sylarel:Button ID="ButtonCancel" runat="server" OnClick="ButtonCancel_Click" />
    <sylarel:Button ID="ButtonRevival" runat="server" OnClick="ButtonRevival_Click" />
    <sylarel:Button ID="ButtonReturn" runat="server" OnClick="ButtonReturn_Click" Text="&lt;&lt;" />
</asp:Content>
