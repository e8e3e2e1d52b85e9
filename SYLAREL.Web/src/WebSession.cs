/*
 * Exposes the display culture through a static UICulture property stored in the session under
 * "UICulture", falling back to CoreSettings.CoreCulture when unset. One shared instance is used
 * only for the base class's session access.
 */
using System.Web;
using SYLAREL.Core;

namespace SYLAREL.Web
{
    /// <summary>
    /// Webアプリケーションのセッションを管理するクラス
    /// </summary>
    public class WebSession : SylarelSessionBase
    {
        private static WebSession webSession_ = new WebSession();

        /// <summary>
        /// 表示カルチャ
        /// </summary>
        public static string UICulture
        {
            get
            {
                if (webSession_.GetValue("UICulture") == null) return CoreSettings.CoreCulture;
                return webSession_.GetValue("UICulture").ToString();
            }
            set
            {
                webSession_.SetValue("UICulture", value);
            }
        }

    }
}
