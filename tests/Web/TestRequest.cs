using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Tests.Web
{
    /// <summary>
    /// One request to a page or handler of this process, without a web server: a GET, or a POST of
    /// form fields, with cookies; the response's status, headers and body are kept.
    /// </summary>
    internal class TestRequest : SimpleWorkerRequest
    {
        static TestRequest()
        {
            // What an ASP.NET host sets for its application; Page and VirtualPathUtility need it.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
        }

        private readonly string path_;
        private readonly byte[] form_;
        private readonly string cookie_;
        public readonly MemoryStream Body = new MemoryStream();
        public readonly NameValueCollection Headers = new NameValueCollection();
        public readonly HttpContext Context;

        public TestRequest(string path, string form = null, string cookie = null, string query = "")
            : base(path.TrimStart('/'), query, new StringWriter())
        {
            path_ = path;
            form_ = form == null ? null : Encoding.UTF8.GetBytes(form);
            cookie_ = cookie;
            Context = new HttpContext(this);
            HttpContext.Current = Context;
        }

        /// <summary>Gives the request a session, as the site's session state module does: a new one, or a visitor's own.</summary>
        public TestRequest WithSession(IHttpSessionState session = null)
        {
            SessionStateUtility.AddHttpSessionStateToContext(Context, session ?? NewSession());
            return this;
        }

        /// <summary>A new visitor's session, which each of the visitor's requests is given.</summary>
        public static IHttpSessionState NewSession()
        {
            return new HttpSessionStateContainer("s1",
                new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
        }

        /// <summary>Runs a page whose form holds the controls build adds, as a browser's request with its session would.</summary>
        public static FormPage RunPage(Action<Control> build, string form = null, string cookie = null, IHttpSessionState session = null)
        {
            FormPage page = new FormPage { Build = build };
            TestRequest request = new TestRequest("/Default.aspx", form, cookie).WithSession(session);
            request.Context.Handler = page;
            ((IHttpHandler)page).ProcessRequest(request.Context);
            request.Context.Response.Flush();
            page.Html = Encoding.UTF8.GetString(request.Body.ToArray());
            return page;
        }

        internal class FormPage : Page
        {
            public Action<Control> Build;

            /// <summary>Page.IsValid after the posted button validated, kept before the validators unload.</summary>
            public bool PostedValid;

            /// <summary>The page as sent to the browser.</summary>
            public string Html;

            protected override void OnInit(EventArgs e)
            {
                base.OnInit(e);
                EnableEventValidation = false;
                HtmlForm form = new HtmlForm { ID = "form1" };
                Controls.Add(form);
                Build(form);
            }

            protected override void OnPreRender(EventArgs e)
            {
                base.OnPreRender(e);
                if (IsPostBack) PostedValid = IsValid;
            }
        }

        public override string GetFilePath() { return path_; }
        public override string GetUriPath() { return path_; }
        public override string GetPathInfo() { return ""; }
        public override string GetHttpVerbName() { return form_ == null ? "GET" : "POST"; }
        public override byte[] GetPreloadedEntityBody() { return form_; }

        public override string GetKnownRequestHeader(int index)
        {
            if (index == HeaderCookie) return cookie_;
            if (index == HeaderContentType && form_ != null) return "application/x-www-form-urlencoded";
            if (index == HeaderContentLength && form_ != null) return form_.Length.ToString();
            return base.GetKnownRequestHeader(index);
        }

        public override void SendKnownResponseHeader(int index, string value) { Headers.Add(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value) { Headers.Add(name, value); }
        public override void SendResponseFromMemory(byte[] data, int length) { Body.Write(data, 0, length); }
    }
}
