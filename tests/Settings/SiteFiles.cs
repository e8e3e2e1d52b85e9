using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using PriteRex;
using PriteRex.Logic.Products;
using PriteRex.Logic.Settings;
using PriteRex.Logic.UserInfo;
using SYLAREL.Core;

namespace Tests.Settings
{
    /// <summary>
    /// A site of its own in a temp folder: the site's web.config, App_Data's ContentsSetting.xml and
    /// messages, and the built assemblies. Start() runs it as ASP.NET runs an application, each time
    /// in a new domain that reads the files afresh, as the site does after a saved setting restarts it.
    /// </summary>
    public sealed class SiteFiles : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "priterex-site-" + Guid.NewGuid().ToString("N"));

        public SiteFiles()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string web = Path.GetFullPath(Path.Combine(bin, "../../../../WebApplication/src"));
            Directory.CreateDirectory(Path.Combine(Folder, "App_Data/Message"));
            Directory.CreateDirectory(Path.Combine(Folder, "bin"));
            File.Copy(Path.Combine(web, "web.config"), Path.Combine(Folder, "web.config"));
            File.Copy(Path.Combine(web, "App_Data/ContentsSetting.xml"), Path.Combine(Folder, "App_Data/ContentsSetting.xml"));
            foreach (string file in Directory.GetFiles(Path.Combine(web, "App_Data/Message")))
                File.Copy(file, Path.Combine(Folder, "App_Data/Message", Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(bin, "*.dll"))
                File.Copy(file, Path.Combine(Folder, "bin", Path.GetFileName(file)));
        }

        /// <summary>web.config's appSettings name this file beside it, as ./start's appSettings.config.</summary>
        public void NameSettingsFile(string settings)
        {
            string config = Path.Combine(Folder, "web.config");
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "<appSettings[^>]*>", "<appSettings file=\"appSettings.config\">"));
            File.WriteAllText(Path.Combine(Folder, "appSettings.config"), "<appSettings>" + settings + "</appSettings>");
        }

        public Site Start()
        {
            return (Site)ApplicationHost.CreateApplicationHost(typeof(Site), "/", Folder);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>The settings pages' calls, run inside the site's domain during a request.</summary>
    public class Site : MarshalByRefObject
    {
        public Site()
        {
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("Admin/Settings/Default.aspx", "", new StringWriter()));
            CaInitialization.InitUtilityContext();
        }

        public bool Basic(string companyName, string adminEmail, bool isSiteOpen, bool allowRegist)
        {
            BasicSettingBizProcess p = new BasicSettingBizProcess { CompanyName = companyName, AdminEmail = adminEmail, IsSiteOpen = isSiteOpen, AllowRegist = allowRegist };
            return new BasicSettingBizLogic().Execute(p).Result;
        }

        public bool HighLevel(string dbPath, string dbPassword, string culture, string backupPath, int cacheTime, int cacheCount, bool trace)
        {
            HighLevelSettingBizProcess p = new HighLevelSettingBizProcess { AccessDbPath = dbPath, AccessDbPw = dbPassword, AdminCulture = culture, Culture = culture,
                BackupPath = backupPath, DataCacheTime = cacheTime, DataCacheCount = cacheCount, IsLogTrace = trace };
            return new HighLevelSettingBizLogic().Execute(p).Result;
        }

        public bool Email(string server, string port, string user, string password, string targets)
        {
            EmailSettingBizProcess p = new EmailSettingBizProcess { MailSmtpServerName = server, MailSmtpServerPort = port, MailSmtpUsername = user, MailSmtpPs = password, MessageNotfytargetList = targets };
            return new EmailSettingBizLogic().Execute(p).Result;
        }

        public bool NewCulture(string culture)
        {
            return new CreateNewCultureBizLogic().Execute(new CreateNewCultureBizProcess { Culture = culture }).Result;
        }

        public bool UserRules(int expires, int newGroup, int adminGroup, string internalGroup, bool captcha, string bannedNames)
        {
            UserSettingBizProcess p = new UserSettingBizProcess { UserPasswordExpires = expires, NewRegistUserGroup = newGroup, AdminPageUserGroup = adminGroup,
                InternalPageUserGroup = internalGroup, IsUserUseVerifyImage = captcha, ForbidsNickName = bannedNames };
            return new UserSettingBizLogic().Execute(p).Result;
        }

        public bool ProductSettings(bool shopping, bool productInfo, string columns, string perPage)
        {
            ProductSettingBizProcess p = new ProductSettingBizProcess { IsShoppingMode = shopping, EnableProductInfo = productInfo, ProductColumnCount = columns, ProductCountInPage = perPage };
            return new ProductSettingBizLogic().Execute(p).Result;
        }

        public string Setting(string key) { return SettingManager.GetSettingValue(key); }
        public string CryptoSetting(string key) { return SettingManager.GetCryptoSettingValue(key); }
        public string CompanyName { get { return CaContext.Current.CompanyName; } }
        public bool IsSiteOpen { get { return CaSettings.IsSiteOpen; } }
        public bool AllowRegist { get { return CaSettings.AllowRegist; } }
        public string[] Languages { get { return SupportCulture.LanguageList.ToArray(); } }
        public bool HasFooterFor(string culture) { return CaContext.Current.PageFooter.ContainsKey(culture); }
        public string Message(string id, string culture) { return MessageManager.GetValue(id, new CultureInfo(culture)); }
    }
}
