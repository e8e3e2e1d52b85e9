/*
 * Holds the site's supported culture names and reads the requested culture from the address. Init
 * fills the shared list from the SupportCulture setting. Until it runs, the list is empty,
 * IsSupport is false for every name and GetCultureFromUrl returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using SYLAREL.Core;

namespace PriteRex
{
    /// <summary>
    /// サイトが対応するカルチャー（appSettings の SupportCulture、; 区切り）
    /// </summary>
    public static class SupportCulture
    {
        /// <summary>
        /// アドレスの中のカルチャー（/en-US/ など）
        /// </summary>
        private static readonly Regex cultureInUrl_ = new Regex("/([a-zA-Z]{2}-[a-zA-Z]{2})/");

        private static readonly List<string> languageList_ = new List<string>();

        /// <summary>
        /// 対応するカルチャーの一覧
        /// </summary>
        public static List<string> LanguageList
        {
            // Returns the live list rather than a copy, so changes made through it affect
            // IsSupport.
            get { return languageList_; }
        }

        /// <summary>
        /// 設定から対応するカルチャーを読み込む
        /// </summary>
        public static void Init()
        {
            lock (languageList_)
            {
                languageList_.Clear();
                languageList_.AddRange(SettingManager.GetListValue("SupportCulture"));
            }
        }

        /// <summary>
        /// 対応するカルチャーかどうか
        /// </summary>
        public static bool IsSupport(string culture)
        {
            return languageList_.Exists(delegate(string item) { return string.Equals(item, culture, StringComparison.OrdinalIgnoreCase); });
        }

        /// <summary>
        /// カルチャーの名前（その言語での表記）
        /// </summary>
        public static string ConvertCodeToText(string culture)
        {
            // CultureInfo throws for a name .NET does not know.
            return new CultureInfo(culture).NativeName;
        }

        /// <summary>
        /// 要求されたアドレスのカルチャー（対応するカルチャーがなければ空文字）
        /// 公開ページは /en-US/Page.aspx のまま Contents/ に書き換えられるので、元のアドレスを見る
        /// </summary>
        public static string GetCultureFromUrl()
        {
            // Only the path part is searched, and only its first /xx-xx/ segment; if that segment
            // is unsupported, a later one is not tried.
            string path = HttpContext.Current.Request.RawUrl.Split('?')[0];
            Match match = cultureInUrl_.Match(path);
            if (match.Success && IsSupport(match.Groups[1].Value))
            {
                // Returns the configured spelling: "/en-us/Page.aspx" with "en-US" configured
                // gives "en-US".
                return languageList_.Find(delegate(string item) { return string.Equals(item, match.Groups[1].Value, StringComparison.OrdinalIgnoreCase); });
            }
            return string.Empty;
        }
    }
}
