/*
 * Converts between plain text and a simple HTML form by running fixed string replacements over the
 * input, in list order for Sanitize and in the same order, reversed pairs, for Desanitize.
 */
using System;
using System.Collections.Generic;

namespace SYLAREL.Web.Util
{
    /// <summary>
    /// HtmlSanitize（html文字列エンコード、デコードのクラス）
    /// </summary>
    public class HtmlSanitize
    {
        private static List<string[]> sanitizeList_;

        public static string Sanitize(string contents)
        {
            // Null and empty input both give an empty string.
            if (string.IsNullOrEmpty(contents)) return string.Empty;

            // For example, "a b<c" becomes "a&nbsp;b&lt;c".
            foreach (var pair in sanitizeList_)
            {
                contents = contents.Replace(pair[0], pair[1]);
            }

            return contents;
        }

        /// <summary>
        /// 置換したhtml文字列を元に戻す
        /// </summary>
        /// <param name="contents"></param>
        /// <returns></returns>
        public static string Desanitize(string contents)
        {
            if (string.IsNullOrEmpty(contents)) return string.Empty;

            // Desanitize swaps each pair in the same order, turning each replacement back into the
            // plain text it came from.
            foreach (var pair in sanitizeList_)
            {
                contents = contents.Replace(pair[1], pair[0]);
            }

            return contents;
        }

        static HtmlSanitize()
        {
            // The "<" entry runs before "\r\n" becomes "<br>", so the inserted tag is never
            // escaped.
            sanitizeList_ = new List<string[]> {
                new[]{ " ", "&nbsp;"  },
                new[]{ "<", "&lt;"    },
                new[]{ ">", "&gt;"    },
                new[]{ "\r\n", "<br>" },
            };
        }
    }
}
