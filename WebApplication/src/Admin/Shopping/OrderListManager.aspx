<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Shopping.OrderListManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>
        <sylarel:Label ID="LabelUserId" runat="server" Text="User ID" /> <sylarel:TextBox ID="TextBoxUserId" runat="server" />
        <sylarel:Label ID="LabelOrderNumber" runat="server" Text="Order number" /> <sylarel:TextBox ID="TextBoxOrderNumber" runat="server" />
        <sylarel:Label ID="LabelStatus" runat="server" Text="Status" />
        <sylarel:DropDownList ID="DropDownListStatus" runat="server">
            <asp:ListItem Value="" Text="All" />
            <asp:ListItem Value="Normal" Text="New" />
            <asp:ListItem Value="Processing" Text="Processing" />
            <asp:ListItem Value="DummyDelete" Text="Done" />
            <asp:ListItem Value="Cancel" Text="Cancelled" />
        </sylarel:DropDownList>
        <sylarel:Button ID="ButtonSearch" runat="server" Text="Search" OnClick="ButtonSearch_Click" />
    </p>
    <sylarel:SylarelGridView ID="SylarelGridView1" runat="server" AutoGenerateColumns="false" CssClass="AdminTable">
        <Columns>
            <asp:HyperLinkField HeaderText="Order number" DataTextField="SalesID" DataNavigateUrlFields="SalesID" DataNavigateUrlFormatString="~/Admin/Shopping/OrderDetails.aspx?SalesId={0}" />
            <asp:BoundField DataField="UserID" HeaderText="User ID" />
            <asp:BoundField DataField="PurchaseDate" HeaderText="Ordered" />
            <asp:BoundField DataField="MonetaryAmount" HeaderText="Total" />
            <asp:BoundField DataField="Status" HeaderText="Status" />
        </Columns>
    </sylarel:SylarelGridView>
</asp:Content>
