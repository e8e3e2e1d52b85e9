/*
 * Loads one post for editing by reusing the thread select. The requested post ID is passed as
 * ThreadId, and only the row with that ID is kept. The title and content are decoded and then
 * desanitized, while the user name is only decoded.
 */
namespace PriteRex.Logic.PostThread
{
    using PriteRex.Dal.PostThread;
    using SYLAREL.BusinessLogic;
    using SYLAREL.Core;
    using SYLAREL.DataAccess;
    using SYLAREL.Web.Util;

    /// <summary>
    /// 編集する投稿を入力された文字のまま取得する（OneThreadDalFetch の最初の行がその投稿）
    /// </summary>
    public class SingleThreadBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            OneThreadDalProcess dp = new OneThreadDalProcess();
            dp.ThreadId = ((SingleThreadBizProcess)param).ID;

            DalSelectFetch fetch = new OneThreadDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            SingleThreadBizResult result = new SingleThreadBizResult();
            foreach (OneThreadDalResultElement post in fetch.SelectExecuteLogic(dp))
            {
                // Skips every row except the requested post. For example, a request for 12 that
                // returns rows 12, 15 and 18 copies only row 12.
                if (post.ID != dp.ThreadId)
                    continue;
                result.ID = post.ID;
                result.UserName = StringUtility.StringDecode(post.UserName);
                result.PostTitle = HtmlSanitize.Desanitize(StringUtility.StringDecode(post.PostTitle));
                result.PostContent = HtmlSanitize.Desanitize(StringUtility.StringDecode(post.PostContent));
                result.Result = true;
            }
            // If no row matches, this method never sets Result to true, and the result comes back
            // without data.
            return result;
        }
    }
}
