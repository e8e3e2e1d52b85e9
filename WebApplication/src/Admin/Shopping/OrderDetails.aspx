<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Admin/AdminHead.Master" Inherits="WebApplication.Admin.Shopping.OrderDetails" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><sylarel:Label ID="Label" runat="server" Text="Buyer" /></h3>
    <table class="AdminTable">
        <tr><td><sylarel:Label ID="LabelUserNameDes" runat="server" Text="Name" /></td><td><sylarel:Label ID="LabelUserName" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelFuriganaDes" runat="server" Text="Reading" /></td><td><sylarel:Label ID="LabelFurigana" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelHomePhoneDes" runat="server" Text="Phone" /></td><td><sylarel:Label ID="LabelHomePhone" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelMobileDes" runat="server" Text="Mobile phone" /></td><td><sylarel:Label ID="LabelMobile" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelPcMailDes" runat="server" Text="E-mail" /></td><td><sylarel:Label ID="LabelPCMail" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelMobileMailDes" runat="server" Text="Mobile e-mail" /></td><td><sylarel:Label ID="LabelMobileMail" runat="server" /></td></tr>
    </table>
    <h3>Order</h3>
    <table class="AdminTable">
        <tr><td><sylarel:Label ID="LabelYubinDes" runat="server" Text="Zip code" /></td><td><sylarel:Label ID="LabelYubin" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelJyusyoDes" runat="server" Text="Address" /></td><td><sylarel:Label ID="LabelJyusyo" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelPurchaseDes" runat="server" Text="Ordered" /></td><td><sylarel:Label ID="LabelPurchase" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelArrivalTimeDes" runat="server" Text="Arrival time" /></td><td><sylarel:Label ID="LabelArrivalTime" runat="server" /></td></tr>
        <tr><td><sylarel:Label ID="LabelCommentDes" runat="server" Text="Remarks" /></td><td><sylarel:Label ID="LabelRemark" runat="server" /></td></tr>
    </table>
    <p><sylarel:Label ID="LabelOrderListDes" runat="server" Text="Products" /></p>
    <sylarel:MenuTable ID="MenuTableOrderList" runat="server" />
    <p><sylarel:Label ID="LabelTotalDes" runat="server" Text="Total" /> : <sylarel:Label ID="LabelTotal" runat="server" /></p>
    <p>
        <sylarel:DropDownList ID="DropDownListStatus" runat="server">
            <asp:ListItem Value="Normal" Text="New" />
            <asp:ListItem Value="Processing" Text="Processing" />
            <asp:ListItem Value="DummyDelete" Text="Done" />
            <asp:ListItem Value="Cancel" Text="Cancelled" />
        </sylarel:DropDownList>
        <sylarel:Button ID="ButtonChangeStatus" runat="server" Text="Change the status" OnClick="ButtonChangeStatus_Click" />
    </p>
</asp:Content>
