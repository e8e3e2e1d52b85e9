<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.UserDummyRegister" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <p>
        E-mail: <sylarel:TextBox ID="CustomTextBoxEmail" runat="server" />
        <sylarel:ValidatorButton ID="CustomButtonSubmit" runat="server" Text="Submit" />
    </p>
</asp:Content>
