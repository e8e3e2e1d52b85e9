/*
 * Renders a fixed two-list picker as raw HTML: an empty left list, a right list preset with
 * options 0 to 6, a hidden field, and two buttons wired to the client functions add and move.
 * OnLoad registers the script that defines those functions. The markup calls them with element IDs
 * that are fixed strings, not built from the control's ID.
 */
namespace SYLAREL.Web
{
    using System;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    [ToolboxData("<{0}:MoveListBox runat=server></{0}:MoveListBox>"), DefaultProperty("Text")]
    public class MoveListBox : WebControl
    {
        [Category("Appearance"), DefaultValue(""), Bindable(true), Localizable(true)]
        public string Text
        {
            get
            {
                // View state gives null for an unset key, so the getter turns that into an empty
                // string.
                string str = (string) this.ViewState["Text"];
                if (str != null)
                {
                    return str;
                }
                return string.Empty;
            }
            set
            {
                this.ViewState["Text"] = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // add walks the source list from its last option to its first. For each selected
            // option it copies the text and value, drops the destination's last option if it has
            // any, stores the value in the hidden field and inserts the copy at the top, so a
            // destination holding 7 options still holds 7. The hidden field ends with the topmost
            // selected value, because that option is handled last. move removes the destination's
            // last option.
            string str = "\r\n            function add(sourlist, deslist,hidId)\r\n{ //添加\r\nvar objres = document.getElementById(sourlist);\r\nvar objsel = document.getElementById(deslist);\r\nvar customOptions;\r\nfor(var i = objres.options.length - 1 ;i >= 0;i--)\r\n{\r\nif(objres.options[i].selected)\r\n{\r\ncustomOptions = document.createElement('OPTION');\r\ncustomOptions.text = objres.options[i].text;\r\ncustomOptions.value = objres.options[i].value;\r\nif (objsel.options.length>0)\r\nobjsel.remove(objsel.options.length - 1);\r\ndocument.getElementById(hidId).value = customOptions.value;\r\nobjsel.add(customOptions,0);\r\n}\r\n}\r\nreturn false;\r\n}\r\nfunction move(deslist) { //删除\r\nvar objres = document.getElementById(deslist);\r\nobjres.remove(objres.options.length - 1);\r\n\r\n} ";
            // Fixed type and key, so several of these controls on one page register the script
            // once.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "sss", str, true);
            base.OnLoad(e);
        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            if (this.DesignMode)
            {
                // The designer shows only a placeholder word.
                output.Write("ListBox");
            }
            else
            {
                // Written as raw text, so the list boxes, the hidden field and the panel are written
                // as the HTML elements those server controls would render.
                string str = "\r\n            <table cellSpacing='0' borderColorDark='#ffffff' cellPadding='3' width='460'\r\nalign='left' borderColorLight='#000000' border='1'>\r\n<tr bgColor='#cccccc'>\r\n<td align='center' width='180'><b>所有地区</b> <input type='hidden' id='HidDistrictId' name='HidDistrictId' /> </td>\r\n<td align='center' width='60'> </td>\r\n<td align='center' width='180'><b>已选地区</b></td>\r\n</tr>\r\n<tr >\r\n<td bgcolor='#cccccc' style='height: 200px; width: 180px;' >\r\n<select id='listNewEmp' name='listNewEmp' size='4' style='height:200px;width:180px;'>\r\n\r\n</select></td>\r\n<td valign='top' align='center' bgcolor='#cccccc' style='height: 200px; width: 60px;'>\r\n<div id='Panel1' style='height:180px;'>\r\n<br> <br>\r\n<!--<asp:Button style='WIDTH: 48px; HEIGHT: 24px; font-family:宋体' Text='选择→' ID='btnReceSendToRight' runat='server' OnClick='btnReceSendToRight_Click'/>-->\r\n<INPUT type='button' value='选择→' onclick = \"add('listNewEmp','listright','HidDistrictId')\" Text='选择→' style='WIDTH: 48px; HEIGHT: 24px; font-family:宋体'>\r\n<br>\r\n<br>\r\n<INPUT type='button' value='←删除' onclick = \"move('listright')\" style='WIDTH: 48px; HEIGHT: 24px; font-family:宋体' Text='←删除'>\r\n<!--<asp:Button style='WIDTH: 48px; HEIGHT: 24px; font-family:宋体' Text='←删除' ID='btnReceSendToLeft' runat='server' OnClick='btnReceSendToLeft_Click'/>-->\r\n</div>\r\n</td>\r\n<td bgcolor='#cccccc' style='height: 200px;'>\r\n<select id='listright' name='listright' size='4' multiple='multiple' style='height:200px;width:180px;'>\r\n <option>0</option>\r\n                <option>1</option>\r\n                <option>2</option>\r\n                <option>3</option>\r\n                <option>4</option>\r\n                <option>5</option>\r\n                <option>6</option>\r\n</select>\r\n</td>\r\n</tr>\r\n</table>";
                // add and move look up listNewEmp, listright and HidDistrictId by exactly these
                // IDs.
                output.Write(str);
            }
        }
    }
}
