/*
 * Reads and writes application settings in the appSettings section, for both desktop and web
 * hosts. Static getters read the live settings, substitute {0}, {1} placeholders, split semicolon
 * lists or decrypt values, and fail hard when a required key is empty. An instance opens the
 * config file of the entry executable or of the web root. SetSettingValue and
 * SetCryptoSettingValue stage changes both in that Configuration object and in a map of changed
 * keys. Save then writes them out and restarts a hosted site, and Dispose refreshes the cached
 * section so later reads see saved values.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using SYLAREL.Log;
using System.Reflection;
using System.Xml;

namespace SYLAREL.Core
{
    public sealed class SettingManager : IDisposable
    {
        /// <summary>
        /// 全局配置文件应该提供的配置
        /// </summary>
        static List<string> settingNeedList_ = new List<string>();

        Configuration config_ = null;
        /// <summary>
        /// 変更した設定（Save が書く）
        /// </summary>
        Dictionary<string, string> changed_ = new Dictionary<string, string>();

        public SettingManager()
        {
            Assembly asm = Assembly.GetEntryAssembly();
            if (asm != null)
            {
                // The path is relative, so it resolves against the current working directory.
                config_ = ConfigurationManager.OpenExeConfiguration(".\\" +asm.GetName().Name + ".exe");
            }
            else
            {
                // With no entry assembly, as under ASP.NET, the web root's web.config is opened
                // instead.
                config_ = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~/");
            }
            // A missing file is fatal at construction, so no instance exists that would save into
            // nothing.
            if (!config_.HasFile)
            {
                throw new SylarelException(CoreResourceMessageKey.E0010, new string[0]);
            }
        }

        static SettingManager()
        {
            init();
        }

        private static void init()
        {
        }


        /// <summary>
        /// 保存修改
        /// </summary>
        public void Save()
        {
            // Without an external appSettings file, the Configuration API writes all staged
            // changes itself; Minimal mode saves only modified properties.
            if (string.IsNullOrEmpty(config_.AppSettings.File))
            {
                config_.Save(ConfigurationSaveMode.Minimal);
            }
            else
            {
                // Mono can't write an appSettings section that names a file (it empties the config
                // file and throws): each changed key is written where it stands, in the named file,
                // whose keys override, or in the section of the config file itself.
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                doc.Load(config_.FilePath);
                XmlNode section = doc.SelectSingleNode("/configuration/appSettings");
                // The external file's name is taken relative to the main config file's folder.
                string filePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config_.FilePath), config_.AppSettings.File);
                XmlDocument fileDoc = new XmlDocument();
                fileDoc.PreserveWhitespace = true;
                if (System.IO.File.Exists(filePath))
                {
                    fileDoc.Load(filePath);
                }
                foreach (KeyValuePair<string, string> setting in changed_)
                {
                    string path = "add[@key='" + setting.Key + "']";
                    // A key already in the external file is updated there, because that file's
                    // values override. Otherwise the main section's entry is updated, and only
                    // when neither has the key is a new add element appended to the main section.
                    XmlElement add = (XmlElement)(fileDoc.DocumentElement == null ? null : fileDoc.DocumentElement.SelectSingleNode(path));
                    if (add == null)
                    {
                        add = (XmlElement)section.SelectSingleNode(path);
                    }
                    if (add == null)
                    {
                        add = doc.CreateElement("add");
                        add.SetAttribute("key", setting.Key);
                        section.AppendChild(add);
                    }
                    add.SetAttribute("value", setting.Value);
                }
                // The external file is written back only when it existed and loaded a root
                // element.
                if (fileDoc.DocumentElement != null)
                {
                    fileDoc.Save(filePath);
                }
                doc.Save(config_.FilePath);
            }
            // IIS restarts a site whose web.config changed; Mono doesn't always (its watcher may miss
            // the site's own write), so a hosted site is restarted here to read the saved settings.
            if (System.Web.Hosting.HostingEnvironment.IsHosted)
            {
                System.Web.HttpRuntime.UnloadAppDomain();
            }
        }

        #region 设置配置项方法

        public static string GetSettingValue(string key, params string[] param)
        {
            // Placeholders are replaced by position: the value "Hello {0} {1}" with params "a" and
            // "b" becomes "Hello a b".
            string value = getSettingValue(key);
            if (param.Length > 0)
            {
                for (int i = 0; i < param.Length; i++)
                {
                    value = value.Replace("{" + i + "}", param[i]);
                }
            }
            return value;
        }

        public static List<string> GetListValue(string key)
        {
            string value = getSettingValue(key);
            List<string> retValue = new List<string>();
            if (string.IsNullOrEmpty(value))
                return retValue;
            // A separator at index 0 does not trigger splitting, so ";a;b" comes back as one
            // element holding the whole string. Otherwise empty pieces are dropped, so "a;;b;"
            // gives a and b.
            if (value.IndexOf(';') > 0)
            {
                string[] parts = value.Split(new char[] { ';' });
                foreach (string part in parts)
                {
                    if (string.IsNullOrEmpty(part))
                    {
                        continue;
                    }
                    retValue.Add(part);
                }
            }
            else
            {
                retValue.Add(value);
            }


            return retValue;

        }

        public static string GetCryptoSettingValue(string key, params string[] param)
        {
            string value = getSettingValue(key);
            // Only a non-empty value is decrypted, and placeholders are substituted afterwards in
            // the plain text.
            if (!string.IsNullOrEmpty(value))
                value = Security.DesCryptogram.Decrypt(value);
            if (param.Length > 0)
            {
                for (int i = 0; i < param.Length; i++)
                {
                    value = value.Replace("{" + i + "}", param[i]);
                }
            }
            return value;
        }

        private static string getSettingValue(string key)
        {
            string returnValue = string.Empty;
            // Desktop apps read through ConfigurationManager and web apps through
            // WebConfigurationManager. Either way this is the loaded settings, not the instance's
            // staged Configuration.
            if (CoreContext.Application.IsFormApplication)
            {
                returnValue = ConfigurationManager.AppSettings[key];
            }
            else
            {
                returnValue = System.Web.Configuration.WebConfigurationManager.AppSettings[key];
            }

            if (string.IsNullOrEmpty(returnValue))
            {
                checkConfig(key);
            }
            return returnValue;
        }

        /// <summary>
        /// 更改配置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetSettingValue(string key, string value)
        {
            try
            {
                // Unlocking an absent key throws NullReferenceException. The catch adds the key so
                // that the Remove/Add pair below works the same for new and existing keys.
                config_.AppSettings.Settings.LockItem = false;
                config_.AppSettings.Settings[key].LockItem = false;
            }
            catch (NullReferenceException)
            {
                config_.AppSettings.Settings.Add(key, value);
            }
            config_.AppSettings.Settings.Remove(key);
            config_.AppSettings.Settings.Add(key, value);
            try
            {
                // Writing into the running settings lets current readers see the value at once,
                // where the runtime allows it.
                ConfigurationManager.AppSettings[key] = value;
            }
            catch (ConfigurationErrorsException)
            {
                // .NET Framework keeps the running settings read-only; the value Save writes is read at the next start.
            }
            // Save's external-file path writes only the keys in this map, and the latest value set
            // for a key wins.
            changed_[key] = value;
        }

        /// <summary>
        /// 更改加密的配置
        /// /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetCryptoSettingValue(string key, string value)
        {
            config_.AppSettings.Settings.LockItem = false;
            if (config_.AppSettings.Settings[key] != null)
            {
                config_.AppSettings.Settings[key].LockItem = false;
            }
            config_.AppSettings.Settings.Remove(key);
            // The stored value is the encrypted form, and GetCryptoSettingValue decrypts it on
            // read.
            config_.AppSettings.Settings.Add(key, Security.DesCryptogram.Encrypt(value));
            try
            {
                ConfigurationManager.AppSettings[key] = Security.DesCryptogram.Encrypt(value);
            }
            catch (ConfigurationErrorsException)
            {
                // .NET Framework keeps the running settings read-only; the value Save writes is read at the next start.
            }
            // The map takes the encrypted text just stored in the Configuration, so Save writes
            // that same form.
            changed_[key] = config_.AppSettings.Settings[key].Value;
        }
        #endregion



        /// <summary>
        /// 检查配置文件
        /// </summary>
        private static void checkConfig(string emptyKey)
        {
            if (settingNeedList_.Contains(emptyKey))
            {
                Logger.Fatal(CoreResouceStringManager.GetValue(CoreResourceMessageKey.E0050, emptyKey));
                throw new SylarelException(CoreResourceMessageKey.E0050, emptyKey);
            }
        }

        public void Dispose()
        {
            // Drops the cached appSettings section so the next static read reloads from disk and
            // picks up what Save wrote.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
