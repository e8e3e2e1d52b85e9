/*
 * Returns 1 when a request counts as a new view of one content item and 0 when it does not. The
 * check uses a cookie, named from the identifier and the id, that holds the time of the last view.
 */
namespace SYLAREL.Web.Util
{
    using System;
    using System.Web;

    public class AccessCounter
    {
        public static int ContentsCount(string contentIdentifier, int id)
        {
            string name = "Counter" + contentIdentifier + id.ToString();
            int count = 0;
            if (HttpContext.Current.Request.Cookies[name] == null)
            {
                count = 1;
            }
            else
            {
                TimeSpan span = DateTime.Now - Convert.ToDateTime(HttpContext.Current.Request.Cookies[name].Value);
                if (span.Hours > WebSettings.AccessCounterIntervalHour)
                {
                    count = 1;
                }
                else
                {
                    count = 0;
                }
            }
            // The cookie is rewritten on every call and expires after the interval, so each view
            // restarts the window and a request after expiry finds no cookie and counts again.
            HttpContext.Current.Response.Cookies.Add(new HttpCookie(name, DateTime.Now.ToString()));
            HttpContext.Current.Response.Cookies[name].Expires = DateTime.Now.AddHours(WebSettings.AccessCounterIntervalHour);
            return count;
        }
    }
}
