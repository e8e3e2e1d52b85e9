<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Internal/Common/InternalHead.Master" Inherits="WebApplication.Internal.Schedule.Edit" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="ScheduleMode">
        <sylarel:LinkButton ID="LinkButtonNormal" runat="server" CausesValidation="false" OnClick="LinkButtonNormal_Click" />
        <sylarel:LinkButton ID="LinkButtonRepeat" runat="server" CausesValidation="false" OnClick="LinkButtonRepeat_Click" />
        <sylarel:LinkButton ID="LinkButtonContinuous" runat="server" CausesValidation="false" OnClick="LinkButtonContinuous_Click" />
    </div>
    <table id="ScheduleEdit">
        <tr><th><sylarel:Label ID="LabelTitle" runat="server" /></th>
            <td><sylarel:TextBox ID="TextBoxTitle" runat="server" MaxLength="100" />
                <validator:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxTitle" Text="*" /></td></tr>
        <tr><th><sylarel:Label ID="LabelDescription" runat="server" /></th>
            <td><sylarel:TextBox ID="TextBoxDescription" runat="server" TextMode="MultiLine" Rows="4" /></td></tr>
        <tr><th><sylarel:Label ID="LabelDate" runat="server" /></th>
            <td><sylarel:PopupCalendar ID="PopupCalendarStartDate" runat="server" DateFormat="yyyy/MM/dd" />
                <sylarel:Label ID="LabelRange1" runat="server" Text="～" />
                <sylarel:PopupCalendar ID="PopupCalendarEndDate" runat="server" DateFormat="yyyy/MM/dd" />
                <sylarel:CheckBox ID="CheckBoxAfter" runat="server" />
                <sylarel:TimeCycle ID="TimeCycle1" runat="server" /></td></tr>
        <tr><th><sylarel:Label ID="LabelTime" runat="server" /></th>
            <td><sylarel:TimeSelect ID="TimeSelectStartTime" runat="server" />
                <sylarel:Label ID="LabelRange2" runat="server" Text="～" />
                <sylarel:TimeSelect ID="TimeSelectEndTime" runat="server" /></td></tr>
        <tr><th><sylarel:Label ID="LabelParticipant" runat="server" /></th>
            <td><sylarel:Label ID="LabelJoinMemberList" runat="server" />
                <asp:Panel ID="Panel1" runat="server">
                    <table>
                        <tr><td><sylarel:Label ID="LabelJoinMember" runat="server" /></td><td></td>
                            <td><sylarel:Label ID="LabelGroup" runat="server" />
                                <sylarel:DropDownList ID="DropDownListGroup" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="DropDownListGroup_SelectedIndexChanged" /></td></tr>
                        <tr><td><sylarel:Listbox ID="ListboxJoinMember" runat="server" SelectionMode="Multiple" Rows="8" /></td>
                            <td><input type="button" value="&lt;" onclick="moveMember('<%= ListboxGroupMember.ClientID %>', '<%= ListboxJoinMember.ClientID %>')" /><br />
                                <input type="button" value="&gt;" onclick="moveMember('<%= ListboxJoinMember.ClientID %>', '<%= ListboxGroupMember.ClientID %>')" /></td>
                            <td><sylarel:Listbox ID="ListboxGroupMember" runat="server" SelectionMode="Multiple" Rows="8" /></td></tr>
                    </table>
                </asp:Panel></td></tr>
    </table>
    <sylarel:Button ID="ButtonRegist" runat="server" OnClick="ButtonRegist_Click" OnClientClick="selectMembers()" />
    <sylarel:Button ID="ButtonCancel" runat="server" CausesValidation="false" OnClick="ButtonCancel_Click" />
    <script type="text/javascript">
        // moves the chosen users from one list to the other; all participants are posted selected
        function moveMember(from, to) {
            var f = document.getElementById(from), t = document.getElementById(to);
            for (var i = f.options.length - 1; i >= 0; i--)
                if (f.options[i].selected) t.appendChild(f.options[i]);
        }
        function selectMembers() {
            var list = document.getElementById('<%= ListboxJoinMember.ClientID %>');
            if (list) for (var i = 0; i < list.options.length; i++) list.options[i].selected = true;
        }
    </script>
</asp:Content>
