<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.ProductManager" %>
<%-- The product list (code: Admin/ProductManager.aspx.cs); it sits here, beside ProductEdit.aspx, where the pages link it. --%>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:Label ID="LabelKindsList" runat="server" IsEncodeHtml="false" /><br />
    <asp:Button ID="ButtonAppend" runat="server" CausesValidation="false" />
    <sylarel:SylarelGridView ID="SylarelGridView1" runat="server" AutoGenerateColumns="false" CssClass="AdminTable"
        OnRowDeleting="SylarelGridView1_RowDeleting" OnSelectedIndexChanging="SylarelGridView1_SelectedIndexChanging">
        <Columns>
            <asp:BoundField DataField="ID" HeaderText="ID" />
            <asp:BoundField DataField="Name" HeaderText="Name" />
            <asp:BoundField DataField="Price" HeaderText="Price" />
            <asp:BoundField DataField="StockCount" HeaderText="Stock" />
            <asp:CommandField ShowSelectButton="true" SelectText="Edit" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Delete" />
        </Columns>
    </sylarel:SylarelGridView>
    <sylarel:PageDivider ID="PageDivider1" runat="server" />
</asp:Content>
