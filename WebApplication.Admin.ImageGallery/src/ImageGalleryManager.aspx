<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.ImageGallery.ImageGalleryManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:MenuTable ID="MenuTableImageGalleryList" runat="server" />
    <p><sylarel:ValidatorButton ID="CustomButtonAddImageGallery" runat="server" OnClick="CustomButtonAddImageGallery_Click" /></p>
</asp:Content>
