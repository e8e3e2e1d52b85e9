/*
 * Wraps one named cookie for the current HTTP request. The constructor adds an empty cookie to the
 * response when the request lacks it. Reads come from the request cookie, while GetValue,
 * RemoveValue and SetValue write the cookie back to the response with a renewed expiry, so each
 * use pushes the expiry forward. A NullReferenceException inside the value methods, such as one
 * raised when there is no current HttpContext, is rethrown as SylarelException E0022.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SYLAREL.Core;

namespace SYLAREL.Web
{
    /// <summary>
    /// Cookie管理器
    /// </summary>
    public class CookieManager
    {
        /// <summary>
        /// Expiry in minutes, counted from the time of each write.
        /// </summary>
        private int cookieExpire_ = 120;//默认是120分钟过期;

        public int CookieExpire
        {
            get { return cookieExpire_; }
            set { cookieExpire_ = value; }
        }
        private string cookieName_ = string.Empty;

        /// <summary>
        /// The constructor runs before CookieExpire can be set, so a newly added cookie always gets
        /// the 120-minute default.
        /// </summary>
        public CookieManager(string cookieName)
        {
            cookieName_ = cookieName;
            if (HttpContext.Current.Request.Cookies[cookieName_] == null)
            {
                HttpCookie cookie = new HttpCookie(cookieName_);
                cookie.Expires = DateTime.Now.AddMinutes(cookieExpire_);
                cookie.Path = "/";
                HttpContext.Current.Response.Cookies.Add(cookie);
            }
        }
        /// <summary>
        /// 获取Cookie文件中的所有值
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetAllValue()
        {
            Dictionary<string, string> keys = new Dictionary<string, string>();
            try
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies[cookieName_];
                if (cookie != null && cookie.HasKeys)
                {
                    foreach (string key in cookie.Values.Keys)
                    {
                        // Null or empty keys, which come from values without a name, are skipped.
                        if (!string.IsNullOrEmpty(key))
                        {
                            keys.Add(key, cookie.Values[key]);
                        }
                    }
                    cookie.Expires = DateTime.Now.AddMinutes(cookieExpire_);
                }
            }
            catch (NullReferenceException)
            {
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0022));
            }
            return keys;
        }
        /// <summary>
        /// 通过键获取cookie的内容
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetValue(string key)
        {
            try
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies[cookieName_];
                // A missing cookie, or one with no named values, returns an empty string; a
                // missing key in an existing cookie returns null from the collection.
                if (cookie != null && cookie.HasKeys)
                {
                    cookie.Expires = DateTime.Now.AddMinutes(cookieExpire_);           //存活时间
                    // Appending the request cookie sends it back with the new expiry.
                    HttpContext.Current.Response.AppendCookie(cookie);                 //添加回输出
                    return cookie.Values[key];
                }
            }
            catch (NullReferenceException)
            {
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0022));
            }
            return "";
        }
        /// <summary>
        /// 通过键删除cookie中的内容
        /// </summary>
        /// <param name="key"></param>
        public void RemoveValue(string key)
        {
            try
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies[cookieName_];
                if (cookie != null && cookie.HasKeys)
                {
                    // Removing a key that is not there keeps the other values and still renews the
                    // expiry.
                    cookie.Values.Remove(key);
                    cookie.Expires = DateTime.Now.AddMinutes(cookieExpire_);           //存活时间
                    HttpContext.Current.Response.AppendCookie(cookie);                 //添加回输出
                }
            }
            catch (NullReferenceException)
            {
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0022));
            }
        }
        /// <summary>
        /// 通过键-值对增加内容
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetValue(string key, string value)
        {
            try
            {
                // Works on the response cookie, so values already set on this request are kept.
                HttpCookie cookie = HttpContext.Current.Response.Cookies[cookieName_];
                if (cookie != null)
                {
                    // Request values are merged in and the new pair overrides them: a request with
                    // a=1 and SetValue(b, 2) sends back a=1 and b=2, while SetValue(a, 3) sends
                    // a=3.
                    Dictionary<string, string> keys = GetAllValue();
                    if (keys.ContainsKey(key))
                        keys[key] = value;
                    else
                        keys.Add(key, value);

                    foreach (string tempKey in keys.Keys)
                    {
                        cookie[tempKey] = keys[tempKey];
                    }
                    cookie.Expires = DateTime.Now.AddMinutes(cookieExpire_);                   //存活时间
                    HttpContext.Current.Response.AppendCookie(cookie);                         //添加回输出
                }
            }
            catch (NullReferenceException)
            {
                throw new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0022));
            }
        }
        /// <summary>
        /// 删除cookie
        /// </summary>
        /// <param name="cookieName"></param>
        public static void CookieDiscard(string cookieName)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[cookieName];

            if (cookie == null)
                return;

            // A date a year in the past makes the browser drop the cookie; nothing is sent when
            // the request had no such cookie.
            cookie.Expires = DateTime.Now.AddYears(-1);

            HttpContext.Current.Response.AppendCookie(cookie);
        }
    }
}
