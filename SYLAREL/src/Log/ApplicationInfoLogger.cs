/*
 * Implements ILogger over the log4net logger named "ApplicationInfoAppender" and supports only
 * informational and warning messages. Info and Warn check the level first and discard any
 * exception, so a logging failure never reaches the caller. Debug, Error and Fatal are marked
 * Obsolete and throw NotImplementedException.
 */
using System;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Core;
using log4net.Util;
using log4net.Repository.Hierarchy;
using Microsoft.VisualBasic;
using SYLAREL.Resource;

namespace SYLAREL.Log
{
    /// <summary>
    /// アプリケーションの情報ログ出力機能
    /// </summary>
    internal sealed class ApplicationInfoLogger : ILogger
    {
        /// <summary>
        /// A single static logger is shared by all instances; which appenders receive its messages
        /// depends on the log4net configuration for this name.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("ApplicationInfoAppender");

        /// <summary>
        /// コンストラク
        /// </summary>
        public ApplicationInfoLogger()
        {
        }

        #region ILogger メンバ

        /// <summary>
        /// 情報メッセージの書込
        /// </summary>
        /// <param name="message">メッセージ文字列</param>
        public void Info(string message)
        {
            //エラー処理
            try
            {
                // When the Info level is disabled in configuration, the message is dropped without
                // calling log4net.
                if (logger.IsInfoEnabled)
                {
                    logger.Info(message);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 警告メッセージの書込
        /// </summary>
        /// <param name="message">メッセージ文字列</param>
        public void Warn(string message)
        {
            //エラー処理
            try
            {
                // Same level check as Info, at Warn level.
                if (logger.IsWarnEnabled)
                {
                    logger.Warn(message);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 利用できない
        /// </summary>
        /// <param name="message">メッセージ文字列</param>
        [Obsolete("利用できない")]
        public void Debug(string message) 
        {
            // Obsolete only warns at compile time on direct calls; callers going through the
            // ILogger interface get no warning and reach this throw at run time.
            throw new NotImplementedException();
        }

        /// <summary>
        /// 利用できない
        /// </summary>
        /// <param name="message">メッセージ文字列</param>
        /// <param name="exception">エラー情報</param>
        [Obsolete("利用できない")]
        public void Error(string message, Exception exception)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 利用できない
        /// </summary>
        /// <param name="message">メッセージ文字列</param>
        /// <param name="exception">エラー情報</param>
        [Obsolete("利用できない")]
        public void Fatal(string message, Exception exception)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
