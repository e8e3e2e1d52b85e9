/*
 * Reads web-related settings from the application settings, with defaults when a value is absent.
 */
using System;
using SYLAREL.Core;

namespace SYLAREL.Web
{
    /// <summary>
    /// Web関連の環境設定
    /// </summary>
    public class WebSettings
    {
        /// <summary>
        /// アクセスカウンターをカウントしていいとされる間隔の時間
        /// </summary>
        public static int AccessCounterIntervalHour
        {
            get
            {
                string accessTime = SettingManager.GetSettingValue("AccessCounterIntervalHour");
                // A missing or empty setting gives 1; text that is not a number makes Convert
                // throw.
                if (string.IsNullOrEmpty(accessTime)) return 1;
                return Convert.ToInt32(accessTime);
            }
        }
    }
}
