using System;
using System.Globalization;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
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

        /// <summary>
        /// Runs a settings page's save in a site of its own and answers its result, or true when the
        /// restart the save begins ends the site first. Under Mono that restart aborts a thread still
        /// inside the site, and a call into the site while Mono frees it crashes the process; so the
        /// save runs on a thread of its own, and nothing goes on until the site is gone.
        /// </summary>
        public bool Save(Func<Site, bool> save)
        {
            bool saved = true;
            ExceptionDispatchInfo error = null;
            ManualResetEvent unloading = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                try
                {
                    Site site = Start();
                    site.SignalUnload(unloading);
                    saved = save(site);
                }
                catch (AppDomainUnloadedException) { }
                catch (ThreadAbortException) { }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            });
            thread.Start();
            thread.Join();
            if (error != null) error.Throw();
            unloading.WaitOne(10000);
            // The unloader thread starts once the DomainUnload handlers have run.
            Thread.Sleep(100);
            for (int i = 0; i < 200 && Unloading(); i++) Thread.Sleep(50);
            return saved;
        }

        /// <summary>Mono frees an unloaded domain on a thread of this name.</summary>
        private static bool Unloading()
        {
            foreach (string task in Directory.GetDirectories("/proc/self/task"))
            {
                try { if (File.ReadAllText(Path.Combine(task, "comm")).StartsWith("Domain unloader")) return true; }
                catch (IOException) { }
            }
            return false;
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

        public void SignalUnload(EventWaitHandle unloading) { AppDomain.CurrentDomain.DomainUnload += (sender, e) => unloading.Set(); }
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
