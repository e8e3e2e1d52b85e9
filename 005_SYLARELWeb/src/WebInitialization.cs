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
            var c = new VerifyCodeVirtualPathProvider();
            System.Web.Hosting.HostingEnvironment.RegisterVirtualPathProvider(c);
        }
    }
}
