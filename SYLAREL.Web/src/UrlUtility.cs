/*
 * Reads and rewrites query strings by plain string splitting, and rejects URLs whose query keys or
 * values match a fixed word list. GetQueryString turns the text after the first ? into a
 * dictionary. SetQuerystring rebuilds a URL from that dictionary with one key set.
 * UrlSecurityCheck decodes a query, parses it and throws a security SylarelException on a listed
 * match. The parameterless overloads work on the current request URL.
 */
using System.Collections.Generic;
using System.Web;
using SYLAREL.Core;
using SYLAREL.Log;

namespace SYLAREL.Web
{
    ///<summary>
    /// Urlを操作するUrlUtilityクラス
    ///</summary>
    public class UrlUtility
    {
        /// <summary>
        /// クエリストリングを取得
        /// </summary>
        /// <returns>クエリストリングが入ったディクショナリ</returns>
        public static Dictionary<string, string> GetQueryString()
        {
            // Parses the full current URL, including scheme and host.
            return GetQueryString(HttpContext.Current.Request.Url.ToString());
        }

        /// <summary>
        /// クエリストリングを取得
        /// </summary>
        /// <returns>クエリストリングが入ったストリング配列</returns>
        public static Dictionary<string, string> GetQueryString(string url)
        {
            var result = new Dictionary<string, string>() ;
            var index = url.IndexOf("?");
            // A ? at position 0 does not count as the start of a query, since the test needs index
            // > 0, so a string such as ?a=1 yields an empty dictionary.
            if (index > 0)
            {
                url = url.Substring(index + 1);
                string[] queryStrings = StringUtility.SpiltString(url, "&");
                foreach (string queryString in queryStrings)
                {
                    var valueOfQueryString = StringUtility.SpiltString(queryString, "=");
                    // A key that appears twice makes Dictionary.Add throw ArgumentException.
                    result.Add(valueOfQueryString[0], valueOfQueryString[1]);
                }
            }
            return result;
        }

        /// <summary>
        /// クエリストリンンを設定
        /// </summary>
        /// <param name="key">追加するキー</param>
        /// <param name="value">値</param>
        public static string SetQuerystring(string key, string value)
        {
            return SetQuerystring(HttpContext.Current.Request.Url.ToString(), key, value);
        }

        /// <summary>
        /// クエリストリンンを設定
        /// </summary>
        /// <param name="key">追加するキー</param>
        /// <param name="value">値</param>
        public static string SetQuerystring(string url, string key, string value)
        {
            var index = url.IndexOf("?");
            var result = url;
            // With no query present the pair is simply appended, e.g. /list.aspx becomes
            // /list.aspx?Page=5.
            if (index > 0)
            {
                result = result.Substring(0, index);
                var queryString = GetQueryString(url);
                // An existing key is overwritten and a new one is added, e.g.
                // /list.aspx?a=1&Page=2 with Page 5 is rebuilt as /list.aspx?a=1&Page=5.
                if (queryString.ContainsKey(key))
                {
                    queryString[key] = value;
                }
                else
                {
                    queryString.Add(key, value);
                }
                result += "?";
                foreach(var queryStringKey in queryString.Keys)
                {
                    result += queryStringKey + "=" + queryString[queryStringKey] + "&";
                }
                // Drops the & left after the last pair.
                result = result.Remove(result.Length - 1);
            }
            else
            {
                result += "?" + key + "=" + value;
            }
            return result;
        }

        /// <summary>
        /// リンクセキュリティ対応を行います
        /// </summary>
        /// <param name="url">リンク値</param>
        public static void UrlSecurityCheck(string url)
        {
            //Urlエンコードされていた場合のデコード
            var query = new System.Uri(url).Query;
            // System.Uri needs an absolute URL and throws UriFormatException otherwise; a query
            // containing % is decoded once, so that encoded forms are compared as plain text.
            if (query.IndexOf("%") >= 0)
            {
                query = HttpUtility.UrlDecode(query);
            }
            
            var queryString = GetQueryString(query);
            foreach (string queryStringKey in queryString.Keys)
            {
                // List.Contains compares whole strings with case-sensitive equality, so a key or
                // value matches only when it equals a list entry exactly.
                if (UrlSanitizeList.Contains(queryStringKey) || UrlSanitizeList.Contains(queryString[queryStringKey]))
                {
                    // The matching pair is logged before the exception is raised.
                    Logger.Info(queryStringKey + "," + queryString[queryStringKey]);
                    var exception = new SylarelException(WebResouceStringManager.GetValue(WebResourceMessageKey.E0019));
                    // ErrorType marks the failure as a security error for whatever catches it.
                    exception.ErrorType = ErrorType.SecurityError;
                    throw exception;
                }
            }
        }

        /// <summary>
        /// URLのセキュリティ関わる、しサントライス
        /// </summary>
        public static List<string> UrlSanitizeList = new List<string>() { 
            "net",
            "--",
            "char",
            "mid",
            "'",
            ";",
            "/*",
            "*/",
            "\\",
            "xp_",
            "administrators",
            "@@identity",
            "encryption",
            "add",
            "end",
            "outer",
            "column",
            "openrowset",
            "not",
            "all",
            "errlvl",
            "over",
            "alter",
            "escape",
            "percent",
            "and",
            "except",
            "plan",
            "any",
            "if",
            "full",
            "exec",
            "precision",
            "as",
            "execute",
            "primary",
            "asc",
            "exists",
            "print",
            "authorization",
            "exit",
            "proc",
            "avg",
            "expression",
            "procedure",
            "backup",
            "fetch",
            "public",
            "begin",
            "file",
            "raiserror",
            "between",
            "fillfactor",
            "read",
            "break",
            "for",
            "readtext",
            "browse",
            "foreign",
            "reconfigure",
            "bulk",
            "freetext",
            "references",
            "by",
            "freetexttable",
            "replication",
            "cascade",
            "from",
            "restore",
            "case",
            "restrict",
            "check",
            "function",
            "return",
            "checkpoint",
            "revoke",
            "close",
            "grant",
            "right",
            "clustered",
            "group",
            "rollback",
            "coalesce",
            "having",
            "rowcount",
            "collate",
            "holdlock",
            "rowguidcol",
            "identity",
            "rule",
            "commit",
            "identity_insert",
            "save",
            "compute",
            "identitycol",
            "schema",
            "constraint",
            "select",
            "contains",
            "session_user",
            "containstable",
            "index",
            "set",
            "continue",
            "inner",
            "setuser",
            "convert",
            "insert",
            "shutdown",
            "count",
            "intersect",
            "some",
            "create",
            "into",
            "statistics",
            "cross",
            "is",
            "sum",
            "current",
            "join",
            "system_user",
            "current_date",
            "key",
            "table",
            "current_time",
            "kill",
            "textsize",
            "current_timestamp",
            "left",
            "then",
            "current_user",
            "like",
            "cursor",
            "lineno",
            "top",
            "database",
            "load",
            "tran",
            "databasepassword",
            "max",
            "transaction",
            "dateadd",
            "min",
            "trigger",
            "national",
            "truncate",
            "datename",
            "nocheck",
            "tsequal",
            "datepart",
            "nonclustered",
            "union",
            "dbcc",
            "unique",
            "deallocate",
            "null",
            "update",
            "declare",
            "nullif",
            "updatetext",
            "default",
            "of",
            "use",
            "delete",
            "off",
            "user",
            "deny",
            "offsets",
            "values",
            "desc",
            "varying",
            "disk",
            "datediff",
            "open",
            "view",
            "distinct",
            "opendatasource",
            "waitfor",
            "distributed",
            "openquery",
            "when",
            "double",
            "where",
            "drop",
            "openxml",
            "while",
            "dump",
            "option",
            "with",
            "else",
            "or",
            "writetext"
        };
    }
}
