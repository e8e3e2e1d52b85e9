/*
 * Shows a forum's threads as blog entries. The regex detects a Blog(...) call, and threadList
 * fills an HTML template once per thread and concatenates the results; everything else comes from
 * Forum.
 */
namespace PriteRex.BuiltinPlugin
{
    using System.Text;
    using System.Web;

    using PriteRex.Plugin;

    using PriteRex.Logic.PostThread;

    using SYLAREL.Core;
    using SYLAREL.IO;

    /// <summary>
    /// フォーラムのスレッドをブログの記事として表示する制御文字（Forum と同じフォーラム）
    /// </summary>
    internal class Blog : Forum, IContentInlinePlugin
    {
        /// <summary>
        /// Blog lists IContentInlinePlugin again, so interface calls use this pattern rather than
        /// Forum's. It accepts one number, or two comma-separated numbers, with spaces allowed,
        /// e.g. "Blog( 3, 10 )".
        /// </summary>
        public new string RegionString
        {
            get
            {
                return @"^(Blog\()(\s*[0-9]{1,}\s*|\s*[0-9]{1,}\s*[,]\s*[0-9]{1,}\s*)(\))$";
            }
        }

        protected override string threadList(ListPostThreadBizResult result, string pageIdParam)
        {
            // The template is read from disk on each call and uses placeholders {0} to {7} in the
            // argument order below, so any literal brace in it must be doubled or string.Format
            // throws.
            string item = FileIO.ReadWholeFile(HttpContext.Current.Server.MapPath(@"~/bin/BuiltinPlugin/Template/BlogLine.html"));

            var returnString = new StringBuilder();
            foreach (ListPostThreadBizResultElement entry in result.DataList)
            {
                returnString.Append(string.Format(item,
                                                  entry.ID,
                                                  entry.ForumId,
                                                  pageIdParam,
                                                  entry.PostTitle,
                                                  entry.PostDatetime,
                                                  StringUtility.StringDecode(entry.PostContent),
                                                  MessageManager.GetValue("PageD0045"),
                                                  entry.ReplyCount));
            }
            return returnString.ToString();
        }
    }
}
