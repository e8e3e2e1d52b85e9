/*
 * Records the address and name of the machine a request or process comes from. Outside a web
 * request, the constructor resolves the local host through DNS and keeps its name and the first
 * address that is not IPv6 link-local. Inside a request, it records only the client IP and leaves
 * the name empty. The web path reads the forwarded-for header first and picks the first
 * public-looking IPv4 entry from a list. It then falls back to REMOTE_ADDR and, after that, to the
 * request's host address. FailedCounter, LastTryToLogin and WaitSecond are plain holders that
 * callers set and read.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace SYLAREL.Core
{
    /// <summary>
    /// 客户机信息类
    /// </summary>
    public sealed class ClientInfo
    {
        private string ipAddress_ = string.Empty;
        public string IPAddress
        {
            get
            {
                return this.ipAddress_;
            }
            private set
            {
                this.ipAddress_ = value;
            }
        }

        private string clientName_ = string.Empty;
        public string ClientName
        {
            get
            {
                return this.clientName_;
            }
            private set
            {
                this.clientName_ = value;
            }
        }

        private int failedCounter_ = 0;
        public int FailedCounter
        {
            get
            {
                return failedCounter_;
            }
            set
            {
                failedCounter_ = value;
            }
        }

        private Int64 lastTryToLogin = 0;
        public Int64 LastTryToLogin
        {
            get
            {
                return lastTryToLogin;
            }
            set
            {
                lastTryToLogin = value;
            }
        }

        private double waitSecond_ = 0;
        public double WaitSecond
        {
            get
            {
                return this.waitSecond_;
            }
            set
            {
                this.waitSecond_ = value;
            }
        }

        public ClientInfo()
        {
            // 获得机器名称和IP地址
            System.Web.HttpContext httpContext = System.Web.HttpContext.Current;
            IPAddress[] addressList = null;
            IPHostEntry hostEntry = null;
            // HttpContext.Current is null outside an ASP.NET request, so a desktop or service
            // process takes the DNS branch.
            if (httpContext == null)
            {
                string strHostName = Dns.GetHostName();
                hostEntry = Dns.GetHostEntry(strHostName);
                addressList = hostEntry.AddressList;
                this.ClientName = hostEntry.HostName;
            }
            else
            {
                this.IPAddress = this.getWebClientIPAddress();
                // Returning here skips the address-list loop, because the list is still null on
                // this path.
                return;
            }

            // 获得本机的IP
            foreach (IPAddress address in addressList)
            {
                try
                {
                    if (!string.IsNullOrEmpty(address.ToString()) && !address.IsIPv6LinkLocal)
                    {
                        this.ipAddress_ = address.ToString();
                        break;
                    }
                }
                catch (System.Net.Sockets.SocketException)
                {
                }
            }
        }

        public string getWebClientIPAddress()
        {
            string user_IP = System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (user_IP != null
                && user_IP != string.Empty)
            {
                // A header value without any dot holds no IPv4 address, so it is discarded and the
                // fallbacks below run.
                if (user_IP.IndexOf(".") == -1)
                    user_IP = null;
                else if (user_IP.IndexOf(",") != -1)
                {
                    //并且多IP地址的情况下，取一个非局域网IP地址
                    user_IP = user_IP.Replace(" ", "").Replace("'", "");
                    // Entries may be separated by commas or semicolons. Spaces and single quotes
                    // were stripped just above, so each piece can be matched exactly.
                    string[] tempIPs = user_IP.Split(",;".ToCharArray());
                    for (int i = 0; i < tempIPs.Length; i++)
                    {
                        if (IsIPAddress(tempIPs[i])
                            && tempIPs[i].Substring(0, 3) != "10."
                            && tempIPs[i].Substring(0, 7) != "192.168"
                            && tempIPs[i].Substring(0, 7) != "172.16.")
                        {
                            return tempIPs[i];
                        }
                    }
                    // No public entry was found in the list, so the header is dropped in favour of
                    // the server variables.
                    user_IP = null;
                }
                else
                {
                    if (IsIPAddress(user_IP))
                        return user_IP;
                    else
                        user_IP = null;

                }
            }

            if (string.IsNullOrEmpty(user_IP))
                user_IP = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];

            if (string.IsNullOrEmpty(user_IP))
                user_IP = System.Web.HttpContext.Current.Request.UserHostAddress;

            return user_IP;
        }

        /// <summary>
        ///  判断地址是否为有效
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool IsIPAddress(string address)
        {
            if (address == null || address == string.Empty || address.Length < 7 || address.Length > 15) return false;

            string regformat = @"^\d{1,3}[\.]\d{1,3}[\.]\d{1,3}[\.]\d{1,3}$";

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(regformat, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return regex.IsMatch(address);
        }
    }
}
