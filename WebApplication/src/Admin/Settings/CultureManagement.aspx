<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Settings.CultureManagement" %>
<%@ Register TagPrefix="pr" Namespace="PriteRex.Controls" Assembly="PriteRex" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h4><sylarel:Label ID="DisplayLabelTitle" runat="server" Text="Languages" /></h4>
    <p><sylarel:Label ID="DisplayLabelCurrentCulture" runat="server" Text="Languages of the site" /></p>
    <sylarel:MenuTable ID="MenuTableCurrentCultureList" runat="server" />
    <p>
        <sylarel:Label ID="DisplayLabelAppend" runat="server" Text="Add a language" />
        <pr:SelectCulture ID="SelectCulture1" runat="server" />
        <sylarel:ValidatorButton ID="CustomButtonAppend" runat="server" Text="Add" OnClick="CustomButtonAppend_Click" />
    </p>
</asp:Content>
