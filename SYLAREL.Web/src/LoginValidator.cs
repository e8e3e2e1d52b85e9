/*
 * Throttles login attempts per client IP address using a list of client records shared across
 * requests. Constructing a validator checks whether the current IP is blocked, sets CanLogin and
 * WaitSecond, and prunes stale records of other IPs. The caller then reports the outcome with
 * LoginFailed, which counts the failure, or LoginSuccess, which drops the record. Every access to
 * the shared list is locked on the list itself.
 */
using System;
using System.Collections.Generic;
using SYLAREL.Core;

namespace SYLAREL.Web
{
    /// <summary>
    /// ログイン試行のチェッククラス
    /// </summary>
    public class LoginValidator
    {

        /// <summary>
        /// ブロックのデフォルトの値（秒）
        /// </summary>
        public const int DefaultBlockSecondTime = 10;

        bool canLogin_ = true;
        /// <summary>
        /// Total block length in seconds, copied from the matching record, not the time still left.
        /// </summary>
        double waitSecond_ = 0;

        /// <summary>
        /// 現在クライアントがログインを試みることは可能かどうかを取得する
        /// </summary>
        public bool CanLogin
        {
            get { return canLogin_; }
            set { canLogin_ = value; }
        }

        /// <summary>
        /// 何秒を経たら再ログインを試みることができるかを取得する
        /// </summary>
        public double WaitSecond
        {
            get { return waitSecond_; }
            set { waitSecond_ = value; }
        }

        /// <summary>
        /// Records chosen for removal are collected here because the list cannot be changed while
        /// it is being enumerated.
        /// </summary>
        List<ClientInfo> blockGarbageList_ = new List<ClientInfo>();

        public LoginValidator()
        {
            lock (WebApplicationContext.LoginBlockList)
            {
                foreach (ClientInfo info in WebApplicationContext.LoginBlockList)
                {
                    if (info.IPAddress == ClientInfoContext.Current.ClientInfo.IPAddress)
                    {
                        // More than five failures blocks for 10 × count × 5 seconds from the last
                        // try; for example, 6 failures gives 300 seconds.
                        if (info.FailedCounter > 5)
                        {
                            long diff = DateTime.Now.Ticks - info.LastTryToLogin;
                            if (diff < TimeSpan.FromSeconds(DefaultBlockSecondTime * info.FailedCounter * 5).Ticks)
                            {
                                info.WaitSecond = TimeSpan.FromSeconds(DefaultBlockSecondTime * info.FailedCounter * 5).TotalSeconds;
                                waitSecond_ = info.WaitSecond;
                                canLogin_ = false;
                                break;
                            }
                        }
                        else if (info.FailedCounter > 1)
                        {
                            long diff = DateTime.Now.Ticks - info.LastTryToLogin;
                            if (diff < TimeSpan.FromSeconds(DefaultBlockSecondTime * info.FailedCounter).Ticks)
                            {
                                info.WaitSecond = TimeSpan.FromSeconds(DefaultBlockSecondTime * info.FailedCounter).TotalSeconds;
                                waitSecond_ = info.WaitSecond;
                                canLogin_ = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Records of other IPs are dropped once more than 1800 seconds and more
                        // than their own block length have passed since their last try.
                        long diff = DateTime.Now.Ticks - info.LastTryToLogin;
                        if (diff > TimeSpan.FromSeconds(1800).Ticks && diff > TimeSpan.FromSeconds(info.WaitSecond).Ticks)
                            blockGarbageList_.Add(info);
                    }
                }

                // Runs inside the same lock; the monitor is reentrant, so the nested lock in
                // DeleteBlockGarbage does not deadlock.
                DeleteBlockGarbage();
            }
        }

        public void LoginSuccess()
        {
            lock (WebApplicationContext.LoginBlockList)
            {
                ClientInfo found = null;
                foreach (ClientInfo info in WebApplicationContext.LoginBlockList)
                {
                    if (info.IPAddress == ClientInfoContext.Current.ClientInfo.IPAddress)
                    {
                        found = info;
                        break;
                    }
                }
                if (found != null)
                {
                    // Removing the record resets the failure count, so the next failure starts
                    // over.
                    WebApplicationContext.LoginBlockList.Remove(found);
                }
            }
        }

        private void DeleteBlockGarbage()
        {
            lock (WebApplicationContext.LoginBlockList)
            {
                foreach (ClientInfo info in blockGarbageList_)
                {
                    WebApplicationContext.LoginBlockList.Remove(info);
                }
            }
        }

        public void LoginFailed()
        {
            lock (WebApplicationContext.LoginBlockList)
            {
                bool blockExist = false;
                foreach (ClientInfo info in WebApplicationContext.LoginBlockList)
                {
                    if (info.IPAddress == ClientInfoContext.Current.ClientInfo.IPAddress)
                    {
                        blockExist = true;
                        info.FailedCounter++;
                        info.LastTryToLogin = DateTime.Now.Ticks;
                        break;
                    }
                }
                if (!blockExist)
                {
                    // On first failure the current client's own record object is stored, and later
                    // failures update it in place.
                    WebApplicationContext.LoginBlockList.Add(ClientInfoContext.Current.ClientInfo);
                }
            }
        }


 
    }
}
