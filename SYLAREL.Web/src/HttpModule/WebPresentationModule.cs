/*
 * HTTP module that registers the provider for embedded virtual files when ASP.NET initializes it.
 * The public Init and Dispose and the request logging handler are separate from the explicit
 * interface members.
 */
using System;
using System.Web;
using SYLAREL.Web.Controls;
using System.Web.Hosting;
using SYLAREL.Core;

namespace SYLAREL.Web.HttpModule
{
    public class WebPresentationModule : IHttpModule
    {


        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="context">アプリケーションオブジェクト</param>
        public void Init(HttpApplication context)
        {
            // The runtime calls the module through IHttpModule, which reaches the explicit Init
            // below, so this subscription happens only when this method is called directly.
            context.LogRequest += new EventHandler(OnLogRequest);
        }

        /// <summary>
        /// リクエストごとに動作
        /// </summary>
        public void OnLogRequest(Object source, EventArgs e)
        {
        }

        void IHttpModule.Dispose()
        {
        }

        /// <summary>
        /// ModuleのInitメソッド
        /// </summary>
        /// <param name="context"></param>
        void IHttpModule.Init(HttpApplication context)
        {
            VerifyCodeVirtualPathProvider verifyCodeVirtualPathProvider = new VerifyCodeVirtualPathProvider();
            // Registration lets the provider answer requests for its paths from then on.
            HostingEnvironment.RegisterVirtualPathProvider(verifyCodeVirtualPathProvider);

        }
    }
}
