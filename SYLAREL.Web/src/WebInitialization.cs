/*
 * Registers the verify-code virtual path provider with the hosting environment, so that provider
 * takes part in resolving virtual paths.
 */
using System.Web.Hosting;
using SYLAREL.Web.Controls;

namespace SYLAREL.Web
{
    /// <summary>
    /// Webを使用する際の初期化行う。
    /// </summary>
    public class WebInitialization
    {
        public static void Init()
        { 
            System.Web.Hosting.HostingEnvironment.RegisterVirtualPathProvider(new VerifyCodeVirtualPathProvider());
        }
    }
}
