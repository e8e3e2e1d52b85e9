<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.Checkout" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <h2>Your order</h2>
    <table>
        <tr><td><sylarel:Label ID="LabelYubinDes" runat="server" Text="Zip code" /></td><td><sylarel:Label ID="LabelYubin" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelJyusyoDes" runat="server" Text="Address" /></td><td><sylarel:Label ID="LabelJyusyo" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelArrivalTimeDes" runat="server" Text="Arrival time" /></td><td><sylarel:Label ID="LabelArrivalTime" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelCommentDes" runat="server" Text="Remarks" /></td><td><sylarel:Label ID="LabelRemark" runat="server" /></td></tr>
    </table>
    <p><sylarel:Label ID="LabelOrderListDes" runat="server" Text="Products" /></p>
    <sylarel:MenuTable ID="MenuTableOrderList" runat="server" />
    <p><sylarel:Label ID="LabelTotalDes" runat="server" /> : <sylarel:Label ID="LabelTotal" runat="server" /></p>
    <sylarel:Button ID="ButtonSubmit" runat="server" OnClick="CustomButtonSubmit_Click" />
</asp:Content>
