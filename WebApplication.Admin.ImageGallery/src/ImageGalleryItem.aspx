<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.ImageGallery.ImageGalleryItem" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><sylarel:Label ID="DisplayLabel3" runat="server" /></h3>
    <sylarel:MenuTable ID="MenuTable1" runat="server" />
    <p>
        <input type="text" name="xImagePath" size="60" />
        <sylarel:ValidatorButton ID="CustomButtonAppendItem" runat="server" OnClick="CustomButtonAppendItem_Click" />
    </p>
</asp:Content>
