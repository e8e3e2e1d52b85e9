using System;
using System.Web;
using System.Text.RegularExpressions;
using SYLAREL.Core;
using System.Web.UI;
using System.Reflection;

namespace SYLAREL.Web
{
    /// <summary>
    /// Webアプリ実行環境情報を格納する。
    /// </summary>
    public class WebContext
    {
        /// <summary>
        /// 一つのHTTP Requestに対し一つのWebContextを創る
        /// </summary>
        public static WebContext Current
        {
            // The instance is kept in the request's Items, so its cached Culture belongs to that
            // request alone.
            get
            {
                WebContext current = HttpContext.Current.Items[typeof(WebContext)] as WebContext;
                if (current == null)
                {
                    current = new WebContext();
                    HttpContext.Current.Items[typeof(WebContext)] = current;
                }
                return current;
            }
            set
            {
                HttpContext.Current.Items[typeof(WebContext)] = value;
            }
        }
        /// <summary>
        /// ViewState
        /// </summary>
        public StateBag ViewState
        {
            get
            {
                // HttpContext.CurrentHandler オブジェクトは HttpContext.Handler
                // オブジェクトを返す。
                // まず HttpContext.CurrentHandler を Page クラスへキャストしてみる。
                // これは ASP.NET Web アプリケーションが処理要求を満たすことの
                // できるハンドラを Page クラスのオブジェクトへキャストできることを保証する。
                // ASP.NET ページ コードはページ クラスから派生したプログラムコードになっている。
                Page page = (Page)HttpContext.Current.CurrentHandler;

                Type target = typeof(Page);
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty;
                // Page.ViewState is protected, so it can only be reached by reflection.
                object obj = target.InvokeMember("ViewState", flags, null, page, null);

                // ViewState プロパティを使ってビューステートを取り出すことがないように、
                // Page.ViewState の .NET Framework のコードを覗いておくこと。
                StateBag viewState = obj as StateBag;

                if (viewState == null)
                    throw new Exception("ここではページのViewStateを取得できません。");

                return viewState;
            }
        }
        /// <summary>
        /// Browser種類取得
        /// (IIS指定しているASP.NET ISAPIフィルタ（aspnet_isapi.dll）は、
        /// Web サーバが送信する各要求の HTTP_USER_AGENT 変数を、そのシステムの browserCaps セクションと比較する。
        /// browsers ディレクトリの browseCap XML ファイルは、Web サーバ マシン上に存在するありふれたブラウザ定義のデータベースから構成され、
        /// ASP.NET ISAPI フィルタは、各要求の HTTP_USER_AGENT の値と、各ブラウザ定義のユーザ エージェント文字列の値とを、比較する。
        /// 照合するものが見つかった場合、そのブラウザの機能がクライアント要求に関連づけられ、HttpBrowserCapabilities オブジェクトのインスタンスが作成される。
        /// 詳細はASP.NET　HTTPランタイム処理の項目に参考されたい。）
        /// </summary>
        public string BrowserType
        {
            get
            {
                //ユーザのブラウザが要求を送信する時に、ブラウザのタイプ・バージョン・サポートの機能と要求が入っているUser-Agent HTTPヘッダが伝えて来る。
                //ブラウザがJavaを実行し、ActiveXオブジェクトをサポートしているかどうかなど、
                //ブラウザ型やバージョンがブラウザの各メソッド・プロパティを定義する機能をどの程度実装しているかを確かめることができる。
                return HttpContext.Current.Request.Browser.Type;
            }
        }
        /// <summary>
        /// Browser名前取得
        /// (IIS指定しているASP.NET ISAPIフィルタ（aspnet_isapi.dll）は、
        /// Web サーバが送信する各要求の HTTP_USER_AGENT 変数を、そのシステムの browserCaps セクションと比較する。
        /// browsers ディレクトリの browseCap XML ファイルは、Web サーバ マシン上に存在するありふれたブラウザ定義のデータベースから構成され、
        /// ASP.NET ISAPI フィルタは、各要求の HTTP_USER_AGENT の値と、各ブラウザ定義のユーザ エージェント文字列の値とを、比較する。
        /// 照合するものが見つかった場合、そのブラウザの機能がクライアント要求に関連づけられ、HttpBrowserCapabilities オブジェクトのインスタンスが作成される。
        /// 詳細はASP.NET　HTTPランタイム処理の項目に参考されたい。）
        /// </summary>
        public string BrowserName
        {
            get
            {
                //ユーザのブラウザが要求を送信する時に、ブラウザのタイプ・バージョン・サポートの機能と要求が入っているUser-Agent HTTPヘッダが伝えて来る。
                //ブラウザがJavaを実行し、ActiveXオブジェクトをサポートしているかどうかなど、
                //ブラウザ型やバージョンがブラウザの各メソッド・プロパティを定義する機能をどの程度実装しているかを確かめることができる。
                return HttpContext.Current.Request.Browser.Browser;
            }
        }
        /// <summary>
        /// WebブラウザがCookieをサポートしているかどうか確かめる
        /// </summary>
        public bool IsSupportCookie
        {
            get 
            {
                //ユーザのブラウザが要求を送信する時に、ブラウザのタイプ・バージョン・サポートの機能と要求が入っているUser-Agent HTTPヘッダが伝えて来る。
                //ブラウザがJavaを実行し、ActiveXオブジェクトをサポートしているかどうかなど、
                //ブラウザ型やバージョンがブラウザの各メソッド・プロパティを定義する機能をどの程度実装しているかを確かめることができる。
                return HttpContext.Current.Request.Browser.Cookies;
            }
        }
        /// <summary>
        /// Webブラウザが表形式をサポートしているかどうか確かめる
        /// </summary>
        public bool IsSupportTable
        {
            get 
            {
                //ユーザのブラウザが要求を送信する時に、ブラウザのタイプ・バージョン・サポートの機能と要求が入っているUser-Agent HTTPヘッダが伝えて来る。
                //ブラウザがJavaを実行し、ActiveXオブジェクトをサポートしているかどうかなど、
                //ブラウザ型やバージョンがブラウザの各メソッド・プロパティを定義する機能をどの程度実装しているかを確かめることができる。
                return HttpContext.Current.Request.Browser.Tables;
            }
        }
        /// <summary>
        /// Webブラウザがフレームページをサポートしているかどうか確かめる
        /// </summary>
        public bool IsSupportFrame
        {
            get
            {
                //ユーザのブラウザが要求を送信する時に、ブラウザのタイプ・バージョン・サポートの機能と要求が入っているUser-Agent HTTPヘッダが伝えて来る。
                //ブラウザがJavaを実行し、ActiveXオブジェクトをサポートしているかどうかなど、
                //ブラウザ型やバージョンがブラウザの各メソッド・プロパティを定義する機能をどの程度実装しているかを確かめることができる。
                return HttpContext.Current.Request.Browser.Frames;
            }
        }
        /// <summary>
        /// WebブラウザがActiveXコントロールをサポートしているかどうか確かめる
        /// </summary>
        public bool IsSupportActiveXControls
        {
            get
            {
                //ユーザのブラウザが要求を送信する時に、ブラウザのタイプ・バージョン・サポートの機能と要求が入っているUser-Agent HTTPヘッダが伝えて来る。
                //ブラウザがJavaを実行し、ActiveXオブジェクトをサポートしているかどうかなど、
                //ブラウザ型やバージョンがブラウザの各メソッド・プロパティを定義する機能をどの程度実装しているかを確かめることができる。
                return HttpContext.Current.Request.Browser.ActiveXControls;
            }
        }
        /// <summary>
        /// Webブラウザバージョン
        /// </summary>
        public string Version
        {
            get
            {
                //ブラウザがJavaを実行し、ActiveXオブジェクトをサポートしているかどうかなど、
                //ブラウザ型やバージョンがブラウザの各メソッド・プロパティを定義する機能をどの程度実装しているかを確かめることができる。
                HttpBrowserCapabilities bc = HttpContext.Current.Request.Browser;
                return bc.Version;
            }
        }
        /// <summary>
        /// Webブラウザが「IE」かどうか調べる
        /// </summary>
        public bool IsIE
        {
            get
            {
                //ブラウザがJavaを実行し、ActiveXオブジェクトをサポートしているかどうかなど、
                //ブラウザ型やバージョンがブラウザの各メソッド・プロパティを定義する機能をどの程度実装しているかを確かめることができる。
                HttpBrowserCapabilities bc = HttpContext.Current.Request.Browser;
                // The match is a case-sensitive substring test on the browser type.
                if (bc.Type.IndexOf("IE") >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// カレントディレクトりURLを取得する
        /// </summary>
        public string CurrentUrl
        {
            get
            {
                string url = HttpContext.Current.Request.CurrentExecutionFilePath;
                // The application path gives way to "~", e.g. "/app/a.aspx" in the application
                // /app becomes "~/a.aspx".
                return System.Web.VirtualPathUtility.ToAppRelative(url);
            }
        }
        /// <summary>
        /// カレントディレクトりのURLPathを取得する
        /// </summary>
        public string CurrentUrlPath
        {
            get
            {

                // Example: "/app/sub/a.aspx" in the application /app gives "~/sub/".
                string urlPath = System.Web.VirtualPathUtility.GetDirectory(HttpContext.Current.Request.Path);
                return System.Web.VirtualPathUtility.ToAppRelative(urlPath);
            }
        }

        private string cultureName_ = string.Empty;

        public string Culture
        {
            get
            {
                // The value is computed once for the request and then cached.
                if (string.IsNullOrEmpty(cultureName_))
                {
                    string url = HttpContext.Current.Request.Url.ToString();
                    Regex r = new Regex("(.*)(/[a-zA-Z]{2}-[a-zA-Z]{2}/)(.*)");
                    Match m = r.Match(url);
                    if (m.Success)
                    {
                        cultureName_ = r.Replace(url, "$2");
                        cultureName_ = cultureName_.Replace("/", "");
                    }

                    if (string.IsNullOrEmpty(cultureName_))
                    {
                        // This fallback is used when the URL carries no culture segment.
                        cultureName_ = SYLAREL.Core.CoreSettings.CoreCulture;
                    }
                }
                return cultureName_;
            }
            set
            {
                cultureName_ = value;
            }
        }
    }
}
