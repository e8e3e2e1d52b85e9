/*
 * Each test saves one settings page's values through SiteFiles.Save inside a throwaway application
 * domain over a copied site folder. It then starts a fresh domain with files.Start(), which
 * rereads web.config and App_Data, and checks the values through the Site proxy. xUnit makes a new
 * instance per test, so each test has its own folder, which Dispose deletes. Some tests edit the
 * copied web.config text first so that a key is missing or blank. The last test instead drives
 * CultureManagement's private click handler by reflection against folders beside the test
 * assemblies.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using SYLAREL.Web.Controls;
using Tests.Web;
using WebApplication.Admin.Settings;
using Xunit;

namespace Tests.Settings
{
    /// <summary>
    /// Each settings page's logic writes web.config's appSettings (and ContentsSetting.xml), and the
    /// site, started again on the same files, reads the values back.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        private readonly SiteFiles files = new SiteFiles();

        public void Dispose() { files.Dispose(); }

        [Fact]
        public void BasicSettingsSetTheCompanyNameTheAdminsAddressTheGateAndRegistration()
        {
            // Save answers true also when the restart ends the site first, so the real checks are
            // the values read from the restarted site.
            Assert.True(files.Save(s => s.Basic("Acme Trading", "boss@acme.test", false, false)));

            Site site = files.Start();
            Assert.Equal("Acme Trading", site.CompanyName);
            Assert.Equal("boss@acme.test", site.Setting("AdminEmail"));
            Assert.False(site.IsSiteOpen);
            Assert.False(site.AllowRegist);
            // the rest of both files stays
            Assert.Equal("Driver=libjetodbc.so;Database=site.db", site.Setting("ODBCConString"));
            Assert.True(site.HasFooterFor("en-US"));
        }

        [Fact]
        public void AdvancedSettingsAreSavedThePasswordEncryptedAKeyOfTheNamedFileInIt()
        {
            // appSettings now comes from a separate appSettings.config holding AccessDbPath, so
            // the save is seen to write that file.
            files.NameSettingsFile("<add key=\"AccessDbPath\" value=\"/var/site.db\" />");
            Assert.True(files.Save(s => s.HighLevel("App_Data/site.mdb", "secret", "en-US", "~/Backup2", 30, 200, true)));

            Site site = files.Start();
            Assert.Equal("App_Data/site.mdb", site.Setting("AccessDbPath"));
            Assert.Contains("App_Data/site.mdb", File.ReadAllText(Path.Combine(files.Folder, "appSettings.config")));
            // The stored text differs from the password; only CryptoSetting turns it back into the
            // plain value.
            Assert.NotEqual("secret", site.Setting("AccessDbPw"));
            Assert.Equal("secret", site.CryptoSetting("AccessDbPw"));
            Assert.Equal("~/Backup2", site.Setting("BackupPath"));
            // Numbers and the bool come back as strings, the bool written as "True".
            Assert.Equal(new[] { "30", "200", "True" }, new[] { site.Setting("DataCacheTime"), site.Setting("DataCacheCount"), site.Setting("IsLogTrace") });
            Assert.Equal("en-US", site.Setting("PageDefaultCulture"));
        }

        [Fact]
        public void MailSettingsAreSavedThePasswordEncrypted()
        {
            Assert.True(files.Save(s => s.Email("127.0.0.1", "2525", "admin@localhost", "mailpw", "a@localhost;b@localhost")));

            Site site = files.Start();
            Assert.Equal(new[] { "127.0.0.1", "2525", "admin@localhost" }, new[] { site.Setting("MailSmtpServerName"), site.Setting("MailSmtpServerPort"), site.Setting("MailSmtpUsername") });
            Assert.NotEqual("mailpw", site.Setting("MailSmtpPs"));
            Assert.Equal("mailpw", site.CryptoSetting("MailSmtpPs"));
            Assert.Equal("a@localhost;b@localhost", site.Setting("MessageNotfytargetList"));
        }

        [Fact]
        public void AnEncryptedSettingTheConfigLacksIsAdded()
        {
            string config = Path.Combine(files.Folder, "web.config");
            // The empty MailSmtpPs entry is cut from the copy, so the save has to add the key
            // instead of updating it.
            File.WriteAllText(config, File.ReadAllText(config).Replace("<add key=\"MailSmtpPs\" value=\"\" />", ""));
            Assert.True(files.Save(s => s.Email("127.0.0.1", "2525", "admin@localhost", "mailpw", "a@localhost")));

            Assert.Equal("mailpw", files.Start().CryptoSetting("MailSmtpPs"));
        }

        [Fact]
        public void TheUserRulesAreSavedAndTheSiteFollowsThem()
        {
            Assert.True(files.Save(s => s.UserRules(30, 3, 1, "4", true, "boss;root")));

            Site site = files.Start();
            // Select(site.Setting) reads each key in order, compared by position with the expected
            // strings.
            Assert.Equal(new[] { "30", "3", "1", "4", "True", "boss;root" },
                new[] { "UserPasswordExpires", "NewRegistUserGroup", "AdminPageUserGroup", "InternalPageUserGroup", "IsUserUseVerifyImage", "ForbidsNickName" }.Select(site.Setting));
        }

        [Fact]
        public void TheProductSettingsAreSaved()
        {
            Assert.True(files.Save(s => s.ProductSettings(true, false, "2", "4")));

            Site site = files.Start();
            Assert.Equal(new[] { "True", "False", "2", "4" },
                new[] { "IsShoppingMode", "EnableProductInfo", "ProductColumnCount", "ProductCountInPage" }.Select(site.Setting));
        }

        [Fact]
        public void ANewLanguageGetsItsMessageFilesItsContentsAndJoinsTheSupportedOnesOnce()
        {
            Assert.True(files.Save(s => s.NewCulture("ja-JP")));
            // the site restarted with it; making it again adds nothing
            Site site = files.Start();
            // In the restarted site a second NewCulture still returns true; the checks below show
            // it added no duplicates.
            Assert.True(site.NewCulture("ja-JP"));

            string messages = Path.Combine(files.Folder, "App_Data/Message");
            // Every en-US message file must have a ja-JP copy with identical text.
            foreach (string file in Directory.GetFiles(messages, "*.en-US.xml"))
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(file.Replace(".en-US.", ".ja-JP.")));
            XElement contents = XElement.Load(Path.Combine(files.Folder, "App_Data/ContentsSetting.xml"));
            // Exactly these three keys end in ja-JP, in this order.
            Assert.Equal(new[] { "Footer_ja-JP", "Side_ja-JP", "Member_ja-JP" },
                contents.Elements().Select(e => (string)e.Attribute("key")).Where(k => k.EndsWith("ja-JP")));

            // ja-JP appears once even after the second NewCulture.
            Assert.Equal("en-US;ja-JP", site.Setting("SupportCulture"));
            Assert.Equal(new[] { "en-US", "ja-JP" }, site.Languages);
            Assert.True(site.HasFooterFor("ja-JP"));
            Assert.Equal(site.Message("AdminD0042", "en-US"), site.Message("AdminD0042", "ja-JP"));
        }

        [Fact]
        public void AMessageWithoutTheAskedCultureGivesTheMessageFilesTextWhileTheCultureSettingIsEmpty()
        {
            string config = Path.Combine(files.Folder, "web.config");
            // The Culture key is blanked in the copied config; AdminD0004 asked in ja-JP still
            // answers the message files' text.
            File.WriteAllText(config, File.ReadAllText(config).Replace("<add key=\"Culture\" value=\"en-US\" />", "<add key=\"Culture\" value=\"\" />"));
            Assert.Equal("Pages", files.Start().Message("AdminD0004", "ja-JP"));
        }

        [Fact]
        public void ALanguagesDeleteButtonDeletesThatLanguagesFolder()
        {
            // The handler is expected to delete only the named culture's folder under the running
            // domain's base directory; fr-FR must survive.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(bin, "ja-JP/Common"));
            Directory.CreateDirectory(Path.Combine(bin, "fr-FR"));
            new TestRequest("/Admin/Settings/CultureManagement.aspx");
            ValidatorButton delete = new ValidatorButton();
            // The handler takes the culture to delete from the clicked button's UserDatas.
            delete.UserDatas["culturecode"] = "ja-JP";
            try
            {
                // deleteButton_Click is non-public, so it is found and invoked by reflection with
                // the button as sender.
                typeof(CultureManagement).GetMethod("deleteButton_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(new CultureManagement(), new object[] { delete, EventArgs.Empty });
                Assert.False(Directory.Exists(Path.Combine(bin, "ja-JP")));
                Assert.True(Directory.Exists(Path.Combine(bin, "fr-FR")));
            }
            finally
            {
                // Both folders are removed whatever the outcome, so a failed run leaves no
                // language folder behind.
                foreach (string culture in new[] { "ja-JP", "fr-FR" })
                    if (Directory.Exists(Path.Combine(bin, culture))) Directory.Delete(Path.Combine(bin, culture), true);
            }
        }
    }
}
