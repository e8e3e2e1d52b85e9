<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebApplication.WebParts.ShoppingCartControl" %>
<asp:Panel ID="PanelLink" runat="server">
    <asp:HyperLink ID="HyperLinkShoppingBag" runat="server" />
    <asp:HyperLink ID="HyperLinkToList" runat="server" />
</asp:Panel>
<asp:Panel ID="PanelShoppingCart" runat="server">
    <asp:Label ID="LabelCountDisplay" runat="server" />
    <asp:TextBox ID="CustomTextBoxCount" runat="server" Text="1" Width="30" AutoPostBack="true" OnTextChanged="TextBoxCount_TextChanged" />
    <asp:Button ID="ButtonBuy" runat="server" OnClick="ButtonBuy_Click" />
</asp:Panel>
