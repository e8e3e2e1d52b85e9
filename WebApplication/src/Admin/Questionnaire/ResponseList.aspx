<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Questionnaire.ResponseList" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><sylarel:Label ID="DisplayLabelSessionList" runat="server" /> <sylarel:HyperLink ID="HyperLinkAnaysis" runat="server" /></p>
    <sylarel:SylarelGridView ID="SylarelGridView1" runat="server" CssClass="AdminTable" AutoGenerateColumns="false" AllowPaging="true"
        OnRowDeleting="SylarelGridView1_RowDeleting" OnPageIndexChanging="SylarelGridView1_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="ResponseSession" HeaderText="No." />
            <asp:BoundField DataField="ResponseDatatime" HeaderText="Date" />
            <asp:HyperLinkField Text="View" DataNavigateUrlFields="ResponseSession" DataNavigateUrlFormatString="~/Admin/Questionnaire/ViewOneSession.aspx?SessionID={0}" />
            <asp:CommandField ShowDeleteButton="true" />
        </Columns>
    </sylarel:SylarelGridView>
</asp:Content>
