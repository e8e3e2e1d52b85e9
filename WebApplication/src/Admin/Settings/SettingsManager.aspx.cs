/*
 * Edits basic site settings: company name, admin email, whether the site is open and whether
 * registration is allowed. On first load the labels and fields are filled from CaContext and
 * CaSettings. The button hands the values to BasicSettingBizLogic. On success, the in-memory
 * company name is refreshed, an info line is logged and a message is shown without leaving the
 * page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYLAREL.Web.Controls;
using SYLAREL.Web.Validator;
using SYLAREL.Core;
using SYLAREL.Log;
using SYLAREL.BusinessLogic;
using PriteRex;
using PriteRex.Logic.Settings;
using PriteRex.Pages;
namespace WebApplication.Admin.Settings
{
    /// <summary>
    /// 基本设定页面
    /// </summary>
    public partial class SettingsManager : SecurityPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {         
            // Label texts are set only on the first load, so on postback they carry over through
            // view state.
            if (!IsPostBack)
            {
                InitInterface();
                InitPage();
            }
        }

        /// <summary>
        /// 初始化界面内容
        /// </summary>
        private void InitInterface()
        {
            DisplayLabelCompanyName.Text = MessageManager.GetValue("AdminD0042");
            DisplayLabelEmail.Text = MessageManager.GetValue("AdminD0041");
            LabelIsSiteOpen.Text = MessageManager.GetValue("AdminD0151");
            LabelAllowRegist.Text = MessageManager.GetValue("AdminD0182");
            LabelMailDes.Text = MessageManager.GetValue("AdminC0011");
        }

        /// <summary>
        /// 初始化页面内容
        /// </summary>
        private void InitPage()
        {
            // The company name is read from CaContext.Current, while the other values come from
            // CaSettings.
            CustomTextBoxCompanyName.Text = CaContext.Current.CompanyName;
            CustomTextBoxEmail.Text = CaSettings.AdminEmail;
            if (CaSettings.IsSiteOpen)
                RadioButtonIsSiteOpenYes.Checked = true;
            else
                RadioButtonIsSiteOpenNo.Checked = true;

            if (CaSettings.AllowRegist)
                RadioButtonAllowRegistYes.Checked = true;
            else
                RadioButtonAllowRegistNo.Checked = true;
        }

        /// <summary>
        /// 更新页面
        /// </summary>
        protected void CustomButton1_Click(object sender, EventArgs e)
        {
            BasicSettingBizProcess p = new BasicSettingBizProcess();
            p.AdminEmail = CustomTextBoxEmail.Text;
            p.CompanyName = CustomTextBoxCompanyName.Text;
            // A checked "Yes" gives true; any other state, including neither button checked, gives
            // false.
            if (RadioButtonIsSiteOpenYes.Checked)
                p.IsSiteOpen = true;
            else
                p.IsSiteOpen = false;

            if (RadioButtonAllowRegistYes.Checked)
                p.AllowRegist = true;
            else
                p.AllowRegist = false;


            BasicSettingBizLogic l = new BasicSettingBizLogic();
            BizResult r = l.Execute(p);
            
            if (r.Result)
            {
                // Updated only after a successful save, so a failed save leaves the running site's
                // company name unchanged.
                CaContext.Current.CompanyName = CustomTextBoxCompanyName.Text;
                Logger.Info(MessageManager.GetValue("AdminL0003"));
                // No address is passed here, unlike other pages, so the user stays on this page.
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"));
            }

        }
    }
}
