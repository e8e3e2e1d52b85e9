namespace PriteRex.Utility
{
    using System.Web;

    #region

    #endregion

    /// <summary>
    /// ログイン画面にトランスファーする
    /// </summary>
    public class LoginTransfer
    {
        /// <summary>
        /// ログイン画面にトランスファーする
        /// </summary>
        public static void Transfer()
        {
            // The default target is the culture-specific login page.
            Transfer(UrlPathUtil.CultureRootPath + "UserLogin.aspx");
        }

        /// <summary>
        /// ログイン画面にトランスファーする
        /// </summary>
        /// <param name="url">Locate to the url</param>
        public static void Transfer(string url)
        {
            // Must be stored before Redirect, because Redirect(url) ends the response.
            CaSession.CannotAccessUrlForNeedLogin = HttpContext.Current.Request.Url.ToString();

            HttpContext.Current.Response.Redirect(url);
        }
    }
}
