/*
 * Looks up display strings by message key in the assembly resources for the web context culture
 * and fills in any arguments. Resource lookup errors are rethrown as SylarelException, with the
 * key named in the message.
 */
using System;
using System.Text;
using System.Globalization;
using System.Resources;
using SYLAREL.Core;

namespace SYLAREL.Web
{
    internal class WebResouceStringManager
    {
        private static ResourceManager resourceManager_ = null;

        /// <summary>
        /// 静的コンストラクター
        /// </summary>
        static WebResouceStringManager()
        {
            // A single manager created once is shared by all lookups.
            resourceManager_ = new ResourceManager(typeof(SYLAREL.Web.Resource.DisplayStringResource));
        }


        /// <summary>
        /// メッセージIDから、メッセージを取得
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="param">可変長引数</param>
        /// <returns>メッセージ</returns>
        public static string GetValue(WebResourceMessageKey id, params string[] param)
        {
            // The culture name comes from the current web context on every call.
            return WebResouceStringManager.GetValue(id, new CultureInfo(WebContext.Current.Culture), param);

        }


        /// <summary>
        /// メッセージIDから、メッセージを取得
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="culture"></param>
        /// <param name="param">可変長引数</param>
        /// <returns>メッセージ</returns>
        public static string GetValue(WebResourceMessageKey id, CultureInfo culture, params string[] param)
        {
            string msg = "";
            try
            {
                // The enum member name is the resource key, so renaming a key member changes which
                // resource is read.
                msg = resourceManager_.GetString(id.ToString(), culture);


            }
            catch (ArgumentNullException aex)
            {
                throw new SylarelException("The name parameter [" + id + "] is a null reference"
                    , aex);
            }
            catch (InvalidOperationException iex)
            {
                throw new SylarelException("The value of the specified resource [" + id + "] is not a String. "
                    , iex);
            }
            catch (MissingManifestResourceException msex)
            {
                throw new SylarelException("No usable set of resources has been found, and there are no neutral culture resources. "
                    , msex);

            }

            if (param.Length > 0)
            {
                // string.Format throws if the text has a placeholder index beyond the arguments
                // given.
                msg = string.Format(msg, param);
            }
            else
            {
                // Without arguments, placeholders {0} to {9} are blanked only when {0} is present;
                // for example "Range {0}-{1}" becomes "Range -".
                if (msg.IndexOf("{0}") >= 0)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        msg = msg.Replace("{" + i.ToString() + "}", "");
                    }
                }
            }
            return msg;
        }
    }
}
