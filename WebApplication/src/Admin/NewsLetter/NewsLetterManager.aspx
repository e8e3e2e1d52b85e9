<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.NewsLetter.NewsLetterManager" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><sylarel:Label ID="LabelTagList" runat="server" IsEncodeHtml="false" /></p>
    <sylarel:Button ID="ButtonAppend" runat="server" OnClick="ButtonAppend_Click" />
    <sylarel:SylarelGridView ID="SylarelGridView1" runat="server" AutoGenerateColumns="false" CssClass="AdminTable" OnRowDeleting="SylarelGridView1_RowDeleting">
        <Columns>
            <asp:BoundField DataField="NewsID" HeaderText="ID" />
            <asp:BoundField DataField="NewsTitle" HeaderText="Title" HtmlEncode="false" />
            <asp:BoundField DataField="RegDatetime" HeaderText="Date" />
            <asp:HyperLinkField Text="Edit" DataNavigateUrlFields="NewsID" DataNavigateUrlFormatString="NewsLetterEdit.aspx?action=edit&amp;newsid={0}" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Delete" />
        </Columns>
    </sylarel:SylarelGridView>
    <sylarel:PageDivider ID="PageDivider1" runat="server" />
</asp:Content>
