<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Settings.UserManagement" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <sylarel:HyperLink ID="CustomHyperLinkUserAppend" runat="server" NavigateUrl="~/Admin/UserManager/UserAppend.aspx" />
    <sylarel:SylarelGridView ID="SylarelGridView1" runat="server" AutoGenerateColumns="false" CssClass="AdminTable" OnRowDeleting="SylarelGridView1_RowDeleting">
        <Columns>
            <asp:BoundField DataField="UserName" HeaderText="User" />
            <asp:BoundField DataField="FriendlyName" HeaderText="Name" />
            <asp:BoundField DataField="UserGroupName" HeaderText="Group" />
            <asp:HyperLinkField Text="Edit" DataNavigateUrlFields="UserName" DataNavigateUrlFormatString="UserUpdate.aspx?uid={0}" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Delete" />
        </Columns>
    </sylarel:SylarelGridView>
    <sylarel:PageDivider ID="PageDivider1" runat="server" />
</asp:Content>
