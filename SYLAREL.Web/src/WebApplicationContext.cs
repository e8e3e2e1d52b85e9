/*
 * Holds application-wide state shared by every request and session; for now, a list of blocked
 * login clients.
 */
using System.Collections.Generic;
using System.Web;
using SYLAREL.Core;

namespace SYLAREL.Web
{
    public class WebApplicationContext
    {
        public static List<ClientInfo> LoginBlockList
        {
            get
            {
                List<ClientInfo> loginBlockList;
                // アプリケーション変数が存在しない場合は新規作成
                if (HttpContext.Current.Application["LoginBlockList"] == null)
                {
                    loginBlockList = new List<ClientInfo>();
                    HttpContext.Current.Application["LoginBlockList"] = loginBlockList;
                }
                else
                    // すでに存在する場合はその値を取得
                    loginBlockList = HttpContext.Current.Application["LoginBlockList"] as List<ClientInfo>;
                return loginBlockList;
            }
        }
    }
}
