<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebApplication.WebParts.FileGridView" %>
<sylarel:Label ID="DisplayLabelMessage" runat="server" />
<asp:Panel ID="PanelControls" runat="server">
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
        OnPageIndexChanging="GridView1_PageIndexChanging" OnSelectedIndexChanged="GridView1_SelectedIndexChanged">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate><sylarel:CheckBox ID="CustomCheckBoxSelect" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowSelectButton="true" />
            <asp:BoundField DataField="FileName" HeaderText="File" />
            <asp:BoundField DataField="FileSize" HeaderText="Bytes" />
            <asp:BoundField DataField="UpdateDatetime" HeaderText="Date" />
        </Columns>
    </asp:GridView>
    <asp:Panel ID="OperationPanel" runat="server">
        <sylarel:LinkButton ID="CustomLinkButtonSelectAll" runat="server" OnClick="CustomLinkButtonSelectAll_Click" />
        <sylarel:LinkButton ID="CustomLinkButtonCancelAll" runat="server" OnClick="CustomLinkButtonCancelAll_Click" />
        <sylarel:LinkButton ID="CustomLinkButtonOperation" runat="server" OnClick="CustomLinkButtonOperation_Click" />
    </asp:Panel>
</asp:Panel>
