/*
 * Shows and saves site-wide admin settings: the database path and password, the admin and default
 * page cultures, the backup path, the data cache limits and the trace switch. Page_Init sets label
 * texts from message keys and binds the culture lists on every request. Page_Load fills the
 * current setting values only on the first request, so a postback keeps what the user typed. The
 * update button copies the fields into a HighLevelSettingBizProcess and runs
 * HighLevelSettingBizLogic. The second button passes one chosen culture to
 * CreateNewCultureBizLogic. Both buttons show a message only when the result succeeds.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using PriteRex;
using PriteRex.Logic.Settings;
using SYLAREL.BusinessLogic;
using SYLAREL.Log;
using SYLAREL.Core;
using SYLAREL.Web.Controls;

namespace WebApplication.Admin.Settings
{
    public class HighlevelSetting : PriteRex.Pages.SecurityPage
    {
        protected SYLAREL.Web.Controls.Label DisplayLabelNotify;
        protected SYLAREL.Web.Controls.Label DisplayLabelDbDetails;
        protected SYLAREL.Web.Controls.Label DisplayLabelDbAddress;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxDbAddress;
        protected SYLAREL.Web.Controls.Label DisplayLabelDbPassword;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxDbPassword;
        protected SYLAREL.Web.Controls.Label LabelDBPwDes;
        protected SYLAREL.Web.Controls.Label DisplayLabelAdminDetails;
        protected SYLAREL.Web.Controls.Label DisplayLabelAdminCulture;
        protected SYLAREL.Web.Controls.DropDownList DropDownListAdminCulture;
        protected SYLAREL.Web.Controls.Label DisplayLabelBackup;
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxBackupPath;
        protected SYLAREL.Web.Controls.Label DisplayLabelPageDetails;
        protected SYLAREL.Web.Controls.Label DisplayLabelPageDefaultCulture;
        protected PriteRex.Controls.SelectCulture SelectCulturePageCulture;
        protected SYLAREL.Web.Controls.Label LabelNewCulture;
        protected SYLAREL.Web.Controls.DropDownList DropDownListNewCulture;
        protected SYLAREL.Web.Controls.Button ButtonCreateNewCulture;
        protected SYLAREL.Web.Controls.Label LabelCoreSetting;
        protected SYLAREL.Web.Controls.Label LabelTrace;
        protected SYLAREL.Web.Controls.RadioButton RadioButtonCoreTraceOn;
        protected SYLAREL.Web.Controls.RadioButton RadioButtonCoreTraceOff;
        protected SYLAREL.Web.Controls.Label LabelDataCacheTime;
        protected SYLAREL.Web.Controls.TextBox TextBoxDataCacheTime;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator1;
        protected SYLAREL.Web.Controls.Label LabelDataCacheCount;
        protected SYLAREL.Web.Controls.TextBox TextBoxDataCacheCount;
        protected SYLAREL.Web.Validator.RangeFigureValidator RangeFigureValidator2;
        protected SYLAREL.Web.Controls.ValidatorButton CustomButtonUpdate;

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
            // The data source is set on every request in Page_Init, so it is already assigned when
            // InitPage later sets SelectedValue on the first load.
            SelectCulturePageCulture.ArrayListDataSource= SupportCulture.LanguageList;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // On a postback the controls keep the posted values; reloading the settings here would
            // overwrite the user's edits before CustomButton1_Click reads them.
            if (!IsPostBack)
            {
                InitPage();
            }
        }

        /// <summary>
        /// インターフェースを初期化
        /// </summary>
        private void InitInterface()
        {
            DisplayLabelNotify.Text = MessageManager.GetValue("AdminD0043");
            DisplayLabelDbDetails.Text = MessageManager.GetValue("AdminD0044");
            DisplayLabelDbAddress.Text = MessageManager.GetValue("AdminD0045");
            DisplayLabelDbPassword.Text = MessageManager.GetValue("AdminD0047");
            DisplayLabelAdminDetails.Text = MessageManager.GetValue("AdminD0049");
            DisplayLabelAdminCulture.Text = MessageManager.GetValue("AdminD0050");
            DisplayLabelPageDetails.Text = MessageManager.GetValue("AdminD0053");
            DisplayLabelPageDefaultCulture.Text = MessageManager.GetValue("AdminD0057");
            DisplayLabelBackup.Text = MessageManager.GetValue("AdminD0066");
            CustomButtonUpdate.Text = MessageManager.GetValue("AdminD0008");
            LabelDataCacheCount.Text =
                MessageManager.GetValue("AdminD0054");
            LabelDataCacheTime.Text = MessageManager.GetValue("AdminD0051");
            LabelTrace.Text = MessageManager.GetValue("AdminD0058");
            LabelCoreSetting.Text = MessageManager.GetValue("AdminD0040");
            LabelDBPwDes.Text = MessageManager.GetValue("AdminC0013");
            // Lists every specific culture the runtime knows, such as "ja-JP". It is rebound on
            // every request because InitInterface runs from Page_Init.
            DropDownListNewCulture.DataSource = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            DropDownListNewCulture.DataBind();
        }

        /// <summary>
        ///設定を初期化
        /// </summary>
        private void InitPage()
        {
            // The MessageDirectory setting is taken as a path relative to the application base
            // directory.
            string messageDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SettingManager.GetSettingValue("MessageDirectory"));
            string[] files = Directory.GetFiles(messageDirectory, "Admin.*.xml");
            foreach (string file in files)
            {
                // Group 3 captures a code of two lowercase letters, a hyphen and two uppercase
                // letters just before ".xml". For example, "...\Admin.ja-JP.xml" yields "ja-JP",
                // while a file with no such code fails the match and is skipped.
                Regex reg = new Regex(@"(.*)([\.])([a-z]{2}-[A-Z]{2})([\.]xml)");
                Match match = reg.Match(file);
                if (match.Success)
                {
                    // The pattern starts with ".*" and ends at ".xml", so it covers the whole
                    // path, and replacing it with "$3" leaves only the culture code.
                    string cultureCode = reg.Replace(file, "$3");
                    // The item shows the culture's native name and keeps the code as its value.
                    // new CultureInfo throws if the runtime does not know the code.
                    DropDownListAdminCulture.AddItem(new CultureInfo(cultureCode).NativeName, cultureCode);
                }
            }
            // This is set after the loop so the stored admin culture can match one of the items
            // just added.
            DropDownListAdminCulture.SelectedValue = CaSettings.AdminCulture;
            CustomTextBoxDbAddress.Text = SettingManager.GetSettingValue("AccessDbPath");
            SelectCulturePageCulture.SelectedValue = CaSettings.PageDefaultCulture;
            CustomTextBoxBackupPath.Text = CaSettings.BackupPath;
            TextBoxDataCacheCount.Text = CoreSettings.DataCacheCount.ToString();
            TextBoxDataCacheTime.Text = CoreSettings.DataCacheTime.ToString();
            // Exactly one of the two radio buttons is checked, matching the stored trace flag.
            if (CoreSettings.IsLogTrace)
            {
                RadioButtonCoreTraceOn.Checked = true;
            }
            else
            {
              
                RadioButtonCoreTraceOff.Checked = true;
            }
        }

        protected void CustomButton1_Click(object sender, EventArgs e)
        {
            HighLevelSettingBizProcess bizProcess = new HighLevelSettingBizProcess();
            bizProcess.AdminCulture = DropDownListAdminCulture.SelectedValue;
            bizProcess.AccessDbPath = CustomTextBoxDbAddress.Text;
            bizProcess.AccessDbPw = CustomTextBoxDbPassword.Text;
            bizProcess.Culture = SelectCulturePageCulture.SelectedValue;
            bizProcess.BackupPath = CustomTextBoxBackupPath.Text;
            // Convert.ToInt32 throws FormatException for non-numeric or empty text.
            bizProcess.DataCacheTime = Convert.ToInt32(TextBoxDataCacheTime.Text);
            bizProcess.DataCacheCount = Convert.ToInt32(TextBoxDataCacheCount.Text);
            // Trace is saved as off whenever the On button is not checked.
            bizProcess.IsLogTrace = RadioButtonCoreTraceOn.Checked;
            HighLevelSettingBizLogic bizLogic = new HighLevelSettingBizLogic();
            BizResult bizResult = bizLogic.Execute(bizProcess);
            // When the result fails, this handler shows nothing.
            if (bizResult.Result)
            {
                Logger.Info(MessageManager.GetValue("AdminL0001"));
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"));
            }
        }

        protected void ButtonCreateNewCulture_Click(object sender, EventArgs e)
        {
            CreateNewCultureBizProcess process = new CreateNewCultureBizProcess();
            // The value is a culture code from the list bound in InitInterface.
            process.Culture = DropDownListNewCulture.SelectedValue;
            CreateNewCultureBizLogic logic = new CreateNewCultureBizLogic();
            BizResult result = logic.Execute(process);
            if (result.Result)
            {
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"));
            }
        }
    }
}
