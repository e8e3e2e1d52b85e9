/*
 * Builds the application's root path and its culture-specific root. Under a virtual directory
 * "/shop", RootPath is "/shop/", and a request with the supported culture "en-US" gives
 * CultureRootPath "/shop/en-US/"; otherwise CultureRootPath equals RootPath.
 */
using System.Web;

namespace PriteRex.Utility
{
    /// <summary>
    /// サイトのアドレス
    /// </summary>
    public static class UrlPathUtil
    {
        /// <summary>
        /// サイトのルート（/ で終わる）
        /// </summary>
        public static string RootPath
        {
            get { return VirtualPathUtility.AppendTrailingSlash(HttpRuntime.AppDomainAppVirtualPath); }
        }

        /// <summary>
        /// 要求されたカルチャーのルート（既定のカルチャーではサイトのルート）
        /// </summary>
        public static string CultureRootPath
        {
            get
            {
                string culture = SupportCulture.GetCultureFromUrl();
                return string.IsNullOrEmpty(culture) ? RootPath : RootPath + culture + "/";
            }
        }
    }
}
