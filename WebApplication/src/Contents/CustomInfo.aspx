<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Contents/ContentsMasterPage.Master" Inherits="WebApplication.Contents.CustomInfo" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolderCommonMasterPage" runat="server">
    <h2>Delivery details</h2>
    <p>
        <sylarel:Label ID="LabelAddress" runat="server" Text="Deliver to" />
        <sylarel:RadioButton ID="RadioButtonRegistYes" runat="server" GroupName="Address" Checked="true" Text="my registered address" />
        <sylarel:RadioButton ID="RadioButtonRegistNo" runat="server" GroupName="Address" Text="this address:" />
    </p>
    <table>
        <tr>
            <td><sylarel:Label ID="LabelYubin" runat="server" Text="Zip code" /></td>
            <td><sylarel:TextBox ID="TextBoxYubin" runat="server" /> <sylarel:Label ID="LabelUseridExp5" runat="server" Text="(7 digits)" />
                <validator:ZipcodeJapanValidator ID="ZipcodeJapanValidator1" runat="server" ControlToValidate="TextBoxYubin" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelTodofu" runat="server" Text="Prefecture" /></td>
            <td><sylarel:DropDownList ID="DropDownListTodofu" runat="server">
                <asp:ListItem Value="" Text="" />
                <asp:ListItem>Hokkaido</asp:ListItem><asp:ListItem>Aomori</asp:ListItem><asp:ListItem>Iwate</asp:ListItem><asp:ListItem>Miyagi</asp:ListItem>
                <asp:ListItem>Akita</asp:ListItem><asp:ListItem>Yamagata</asp:ListItem><asp:ListItem>Fukushima</asp:ListItem><asp:ListItem>Ibaraki</asp:ListItem>
                <asp:ListItem>Tochigi</asp:ListItem><asp:ListItem>Gunma</asp:ListItem><asp:ListItem>Saitama</asp:ListItem><asp:ListItem>Chiba</asp:ListItem>
                <asp:ListItem>Tokyo</asp:ListItem><asp:ListItem>Kanagawa</asp:ListItem><asp:ListItem>Niigata</asp:ListItem><asp:ListItem>Toyama</asp:ListItem>
                <asp:ListItem>Ishikawa</asp:ListItem><asp:ListItem>Fukui</asp:ListItem><asp:ListItem>Yamanashi</asp:ListItem><asp:ListItem>Nagano</asp:ListItem>
                <asp:ListItem>Gifu</asp:ListItem><asp:ListItem>Shizuoka</asp:ListItem><asp:ListItem>Aichi</asp:ListItem><asp:ListItem>Mie</asp:ListItem>
                <asp:ListItem>Shiga</asp:ListItem><asp:ListItem>Kyoto</asp:ListItem><asp:ListItem>Osaka</asp:ListItem><asp:ListItem>Hyogo</asp:ListItem>
                <asp:ListItem>Nara</asp:ListItem><asp:ListItem>Wakayama</asp:ListItem><asp:ListItem>Tottori</asp:ListItem><asp:ListItem>Shimane</asp:ListItem>
                <asp:ListItem>Okayama</asp:ListItem><asp:ListItem>Hiroshima</asp:ListItem><asp:ListItem>Yamaguchi</asp:ListItem><asp:ListItem>Tokushima</asp:ListItem>
                <asp:ListItem>Kagawa</asp:ListItem><asp:ListItem>Ehime</asp:ListItem><asp:ListItem>Kochi</asp:ListItem><asp:ListItem>Fukuoka</asp:ListItem>
                <asp:ListItem>Saga</asp:ListItem><asp:ListItem>Nagasaki</asp:ListItem><asp:ListItem>Kumamoto</asp:ListItem><asp:ListItem>Oita</asp:ListItem>
                <asp:ListItem>Miyazaki</asp:ListItem><asp:ListItem>Kagoshima</asp:ListItem><asp:ListItem>Okinawa</asp:ListItem>
            </sylarel:DropDownList></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelKunsiku" runat="server" Text="City" /></td>
            <td><sylarel:TextBox ID="TextBoxKunsiku" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelJyusyo" runat="server" Text="Street" /></td>
            <td><sylarel:TextBox ID="TextBoxJyusyo" runat="server" /></td>
        </tr>
        <tr>
            <td><sylarel:Label ID="LabelArrivalDate" runat="server" Text="Arrival time" /></td>
            <td><sylarel:DropDownList ID="DropDownListArrivalTime" runat="server">
                <asp:ListItem>Any time</asp:ListItem><asp:ListItem>Morning</asp:ListItem><asp:ListItem>12:00-14:00</asp:ListItem>
                <asp:ListItem>14:00-16:00</asp:ListItem><asp:ListItem>16:00-18:00</asp:ListItem><asp:ListItem>18:00-21:00</asp:ListItem>
            </sylarel:DropDownList></td>
        </tr>
        <tr>
            <td><asp:Label ID="LabelCommon" runat="server" Text="Remarks" /></td>
            <td><sylarel:TextBox ID="CustomTextBoxComment" runat="server" TextMode="MultiLine" Rows="3" /></td>
        </tr>
    </table>
    <sylarel:Button ID="ButtonSubmit" runat="server" Text="Next" OnClick="CustomButtonSubmit_Click" />
</asp:Content>
