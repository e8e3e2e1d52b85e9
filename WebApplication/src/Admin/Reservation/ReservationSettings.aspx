<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Reservation.ReservationSettings" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:Label ID="LabelVerifyImage" runat="server" />
    <sylarel:RadioButton ID="RadioButtonYes" runat="server" GroupName="VerifyImage" Text="Yes" />
    <sylarel:RadioButton ID="RadioButtonNo" runat="server" GroupName="VerifyImage" Text="No" />
    <sylarel:Button ID="ButtonUpdate" runat="server" OnClick="ButtonUpdate_Click" />
</asp:Content>
