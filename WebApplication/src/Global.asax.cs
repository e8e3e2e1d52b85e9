/*
 * Handles application-wide events. Application_Start runs the framework initializers in a fixed
 * order. The first session that finds ~/Plugin scans it once and adds types implementing the
 * content-inline or plugin-manager interface to the shared CaContext lists. Each request is first
 * tested against the site-open setting and, if it passes, handed to UrlUtility.UrlSecurityCheck.
 * Unhandled errors from Application_Error and from startup go through ErrorOperation, which logs
 * them and redirects to a 403, 404, operation-error or system-error page depending on the
 * exception type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Globalization;
using SYLAREL.Core;
using System.Web.Caching;
using System.Reflection;
using System.IO;
using PriteRex;
using SYLAREL.Log;
using SYLAREL.Web;
using SYLAREL.IO;
using System.Threading;
using PriteRex.Plugin;
using SYLAREL.DataAccess;
using PriteRex.Utility;

namespace WebApplication
{
    public class Global : System.Web.HttpApplication
    {
        /// <summary>プラグイン</summary>
        private const string PLUGIN_INTERFACE_NAME = @"PriteRex.Plugin.IContentInlinePlugin";
        /// <summary>プラグイン</summary>
        private const string PLUGIN_MANAGEMENT_INTERFACE_NAME = @"PriteRex.Plugin.IPluginManagerPage";
        /// <summary>~/Plugin のプラグインを読み込んだかどうか</summary>
        private static bool isPluginLoaded_ = false;


        protected void Application_Start(object sender, EventArgs e)
        {
            // The steps run in this order: web setup, application setup, plugin setup, utility
            // context. The first one that throws skips those after it and passes its exception to
            // ErrorOperation.
            try
            {
                //===========================================================
                //Web初期化処理。
                WebInitialization.Init();


                // アプリケーション初期化
                CaInitialization.InitApp();

                // プラグイン初期化
                CaInitialization.InitPlugin();


                CaInitialization.InitUtilityContext();
                //===========================================================


            }
            catch (Exception ex)
            {
                ErrorOperation(ex);
            }

        }

        protected void Session_Start(object sender, EventArgs e)
        {
            // Culture is set before the plugin scan so it runs even when there is no Plugin
            // folder or the plugins are loaded already.
            SupportCulture.Init();

            // When there is no ~/Plugin folder, isPluginLoaded_ stays false, so the folder is
            // looked for again on every new session.
            if (!Directory.Exists(HttpContext.Current.Request.MapPath(@"~/Plugin"))) return;

            // The first session loads them for the application: each load adds the assemblies
            // anew, and none is ever unloaded.
            if (isPluginLoaded_) return;
            // The flag is set before any file is read, so a scan that throws partway is not
            // repeated by later sessions.
            isPluginLoaded_ = true;


            //===========================================================
            //プラグインのインストール。
            //===========================================================
            foreach (string fileName in DirectoryIO.GetFilesInDirectory(HttpContext.Current.Request.MapPath(@"~/Plugin")))
            {
                // Only BadImageFormatException is caught. A file in the folder that is not a .NET
                // assembly is therefore skipped and the scan goes on, while any other exception
                // leaves Session_Start.
                try
                {
                    Assembly asm = System.Reflection.Assembly.Load(System.IO.File.ReadAllBytes(fileName));
                    foreach (Type t in asm.GetTypes())
                    {
                        if (t.GetInterfaces().Length == 0) continue;

                        foreach (Type type in t.GetInterfaces())
                        {
                            // Interfaces are matched by full name, so a type counts as a plugin
                            // even if it was built against another copy of PriteRex.
                            if (string.Equals(type.FullName, PLUGIN_INTERFACE_NAME))
                            {
                                bool isExists = false;

                                // Duplicates are found by simple type name, ignoring namespace and
                                // assembly. If two plugin classes both named Calendar exist in
                                // different namespaces, only the one found first is added.
                                foreach (Type tBuff in CaContext.Current.PluginList)
                                {
                                    if (string.Equals(tBuff.Name, t.Name))
                                    {
                                        isExists = true;
                                        break;
                                    }
                                }

                                if (!isExists)
                                    CaContext.Current.PluginList.Add(t);
                            }
                            else if (string.Equals(type.FullName, PLUGIN_MANAGEMENT_INTERFACE_NAME))
                            {
                                // Manager-page types get the same name check against their own
                                // list. Because each interface is tested separately, a type
                                // implementing both interfaces goes into both lists.
                                bool isExists = false;
                                foreach (Type tBuff in CaContext.Current.PluginManagementList)
                                {
                                    if (string.Equals(tBuff.Name, t.Name))
                                    {
                                        isExists = true;
                                        break;
                                    }
                                }

                                if (!isExists)
                                    CaContext.Current.PluginManagementList.Add(t);
                            }

                        }
                    }
                }
                catch (System.BadImageFormatException)
                {
                }
            }
        }

        protected void Application_PreSendRequestContent(object sender, EventArgs e)
        {
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            // The closed-site message is sent only when the site is closed, the absolute URL
            // contains no Admin in any case, and it contains aspx after its first character. For
            // example, /Default.aspx is stopped, while /Admin/Login.aspx, images and style sheets
            // go through.
            if (!CaSettings.IsSiteOpen && HttpContext.Current.Request.Url.AbsoluteUri.IndexOf("Admin", StringComparison.CurrentCultureIgnoreCase) == -1 && HttpContext.Current.Request.Url.AbsoluteUri.IndexOf("aspx", StringComparison.CurrentCultureIgnoreCase) > 0)
            {
                // The message uses the thread's UI culture when SupportCulture supports it,
                // otherwise CaSettings.AdminCulture.
                if (SupportCulture.IsSupport(Thread.CurrentThread.CurrentUICulture.Name))
                {
                    MessageManager.CultureTarget = Thread.CurrentThread.CurrentUICulture;
                }
                else
                {
                    MessageManager.CultureTarget = new CultureInfo(CaSettings.AdminCulture);
                }

                Response.Write(MessageManager.GetValue("PageD0041"));
                // Response.End ends the request here, so no page runs while the site is closed.
                Response.End();
            }
            else
            {
                // Requests that pass the open-site test, including admin pages while the site is
                // closed, are checked by UrlSecurityCheck against the full request URL.
                HttpApplication application = sender as HttpApplication;
                HttpContext context = application.Context;

                // 不正なリクエストについて妥当性チェックを行う
                UrlUtility.UrlSecurityCheck(context.Request.Url.ToString());
            }
        }


        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {



        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Exception ex = this.Server.GetLastError();

            ErrorOperation(ex);
        }

        private void ErrorOperation(Exception ex)
        {
            Exception e = null;
            // Page errors arrive wrapped in HttpUnhandledException, so the inner exception is the
            // one that gets classified.
            if (ex is System.Web.HttpUnhandledException)
                e = ex.InnerException;
            else
                e = ex;

            //「SylarelException」である場合。異常表示かNG、OK処理をユーザーに返却します。
            if (e is SylarelException)
            {
                SylarelException expr = (SylarelException)e;

                if (expr.ErrorType == ErrorType.CriticalError)
                {
                    //重要なエラー
                    Logger.Error(expr.Message, e);
                    Response.Redirect("~/Common/ErrorPage/SystemError.aspx");
                }
                else if (expr.ErrorType == ErrorType.Forbidden)
                {
                    //接続禁止
                    Logger.Info(@"[403Error]" + expr.Message);
                    // Forbidden, which News throws on a tag mismatch, is logged at info level and
                    // redirects to the 403 page in the URL's culture.
                    Response.Redirect("~/Common/ErrorPage/403.aspx?culture=" + SupportCulture.GetCultureFromUrl());
                }
                else
                {
                    //一般エラー
                    string message = string.Empty;
                    // Any other SylarelException type, such as OperationError, is logged with the
                    // message, the URL, and the user name when there is one.
                    if (!string.IsNullOrEmpty(ClientInfoContext.Current.UserPrincipal.UserName))
                    {
                        message = @"User:[" + ClientInfoContext.Current.UserPrincipal.UserName + @"]";
                    }
                    message += expr.Message;

                    message = message + @"Access URL:[" + Request.Url.ToString() + @"]";

                    Logger.Info(message);
                    // The message travels to the error page in the query string, first through
                    // StringEncode and then URL-encoded so it stays one parameter. The culture
                    // here comes from the exception, not from the URL.
                    Response.Redirect("~/Common/ErrorPage/OperationError.aspx?culture=" + expr.Culture + "&message=" + HttpUtility.UrlEncode(StringUtility.StringEncode(expr.Message)));
                }
            }
            //OK処理対象である
            else if (e is HttpException)
            {
                HttpException expr = (HttpException)e;
                Logger.Error(e.Message, e);
                // A 404 is redirected to the 404 page only for paths ending in aspx, htm or html;
                // a missing image or script is logged and gets no redirect.
                if (expr.GetHttpCode() == 404)
                {
                    if (HttpContext.Current.Request.Url.LocalPath.EndsWith("aspx", StringComparison.OrdinalIgnoreCase) || HttpContext.Current.Request.Url.LocalPath.EndsWith("htm", StringComparison.OrdinalIgnoreCase) || HttpContext.Current.Request.Url.LocalPath.EndsWith("html", StringComparison.OrdinalIgnoreCase))
                        Response.Redirect("~/Common/ErrorPage/404.aspx?culture=" + SupportCulture.GetCultureFromUrl());
                }
                else
                {
                    // Other HTTP codes show the operation-error page with text built from the
                    // code, so a 500 sends 500 ERROR! through StringEncode.
                    Response.Redirect("~/Common/ErrorPage/OperationError.aspx?culture=" + SupportCulture.GetCultureFromUrl() + "&message=" + StringUtility.StringEncode(expr.GetHttpCode().ToString() + " ERROR!"));
                }
            }
            //重要なシステムエラー
            else
            {
                // Anything that is neither a SylarelException nor an HttpException is treated as
                // critical.
                Logger.Error(e.Message, e);
                Response.Redirect("~/Common/ErrorPage/SystemError.aspx");
            }
        }

        protected void Session_End(object sender, EventArgs e)
        {
        }

        protected void Application_End(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// エラーメール送信
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        private void SendErrorMail(string title, string content)
        {
            // A new MailUtil is created for each mail, and the title and content are passed to it
            // unchanged.
            MailUtil mailUtil = new MailUtil();
            mailUtil.SendErrorMail(title, content);
        }
    }
}
