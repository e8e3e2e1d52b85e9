/*
 * Prepares a new culture in three places. It copies each message file of the default culture under
 * the new culture's name, writes back the culture's footer, side-area and member-page keys in the
 * XML file and mirrors them into CaContext. It then adds the culture to both the saved supported
 * list and the in-memory one. Files, list entries and setting values that already exist are left
 * alone, so running it twice for one culture adds nothing new.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Data;

namespace PriteRex.Logic.Settings
{
    /// <summary>
    /// 新しいカルチャーを作る：既定のカルチャーのメッセージファイルの写し、
    /// ContentsSetting.xml のフッター・サイドエリア・会員ページ、appSettings の SupportCulture
    /// </summary>
    public class CreateNewCultureBizLogic : BizLogic
    {
        private const string SITE_CONTEXT_FILE_PATH = "~/App_Data/ContentsSetting.xml";

        #region 重写方法

        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            string culture = ((CreateNewCultureBizProcess)param).Culture;

            // メッセージファイル（Admin.en-US.xml → Admin.ja-JP.xml）、既にあれば残す
            string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CoreSettings.MessageDirectory);
            string suffix = "." + CoreSettings.Culture + ".xml";
            foreach (string file in Directory.GetFiles(directory, "*" + suffix))
            {
                string name = Path.GetFileName(file);
                // Strips the old suffix and appends the new one. With default culture en-US the
                // suffix is ".en-US.xml" (10 characters), so "Admin.en-US.xml" (15) keeps its
                // first 5 characters, "Admin", and gets ".ja-JP.xml".
                string target = Path.Combine(directory, name.Substring(0, name.Length - suffix.Length) + "." + culture + ".xml");
                if (!File.Exists(target))
                {
                    File.Copy(file, target);
                }
            }

            // カルチャー別のサイトの内容
            XMLKeyOfValueData data = new XMLKeyOfValueData(HttpContext.Current.Server.MapPath(SITE_CONTEXT_FILE_PATH));
            foreach (string key in new string[] { "Footer_", "Side_", "Member_" })
            {
                // Writes each key back with its current value.
                data.SetValue(key + culture, data.GetValue(key + culture));
            }
            CaContext.Current.PageFooter[culture] = data.GetValue("Footer_" + culture);
            CaContext.Current.SideArea[culture] = data.GetValue("Side_" + culture);
            CaContext.Current.MemberTopPage[culture] = data.GetValue("Member_" + culture);

            // 対応するカルチャー
            List<string> cultures = SettingManager.GetListValue("SupportCulture");
            if (!cultures.Contains(culture))
            {
                cultures.Add(culture);
                SettingManager manager = new SettingManager();
                manager.SetSettingValue("SupportCulture", string.Join(";", cultures.ToArray()));
                manager.Save();
            }
            // The in-memory list is checked separately from the saved setting, so both end up
            // holding the culture.
            if (!SupportCulture.IsSupport(culture))
            {
                SupportCulture.LanguageList.Add(culture);
            }
            return new BizResult() { Result = true };
        }

        #endregion
    }
}
