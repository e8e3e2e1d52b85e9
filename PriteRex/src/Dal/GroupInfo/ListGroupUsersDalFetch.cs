/*
 * Selects normal-status users in any of the given groups, sorted by username, either all at once
 * or one page at a time. Condition builds the shared from/where text and its values, and both this
 * class and CountGroupUsersDalFetch use it, so the list and the count apply the same filter.
 */
namespace PriteRex.Dal.GroupInfo
{
    using System.Collections.Generic;
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// グループ一覧のどれかに属する通常状態のユーザを、ユーザ名順に1ページ分取得するDalFetch
    /// </summary>
    public class ListGroupUsersDalFetch : DalSelectFetch
    {
        /// <summary>
        /// 「usergroup in (?, ...) and status = ?」の条件と、その値
        /// </summary>
        internal static string Condition(List<string> groupList, List<object> values)
        {
            // For ["1", "3"] this builds "?, ?" and adds "1" and "3" to values, then the status,
            // giving "... usergroup in (?, ?) and status = ?".
            string marks = "";
            foreach (string group in groupList)
            {
                marks += marks.Length == 0 ? "?" : ", ?";
                values.Add(group);
            }
            values.Add(DataStatus.Normal.ToString());
            // An empty group list becomes "in (null)", which keeps the SQL valid and matches no
            // row.
            return " from userinfo where usergroup in (" + (marks.Length == 0 ? "null" : marks) + ") and status = ?";
        }

        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListGroupUsersDalProcess process = (ListGroupUsersDalProcess)param;
            List<object> values = new List<object>();
            string condition = Condition(process.GroupList, values);
            // A page size of zero or below means no paging, so every matching user is returned.
            if (process.OnePageMaxItemsCount <= 0)
            {
                SelectCommand = "select username, friendlyname" + condition + " order by username";
            }
            else
            {
                SelectCommand = "select top " + process.OnePageMaxItemsCount + " username, friendlyname" + condition;
                // PageIndex starts at 1. With 20 per page and PageIndex 3, the subquery drops the
                // first 40 usernames and top 20 takes rows 41 to 60. The second Condition call
                // appends the groups and status again to match the second set of ? marks.
                if (process.PageIndex > 1)
                {
                    // 前のページのユーザを除く
                    SelectCommand += " and username not in (select top " + (process.PageIndex - 1) * process.OnePageMaxItemsCount
                        + " username" + Condition(process.GroupList, values) + " order by username)";
                }
                SelectCommand += " order by username";
            }
            Parameters = values.ToArray();
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            ListGroupUsersDalResult result = new ListGroupUsersDalResult();
            foreach (Row row in dataContainer.Rows)
            {
                ListGroupUsersDalResultElement user = new ListGroupUsersDalResultElement();
                user.UserName = row[0].ToString();
                user.FriendlyName = row[1].ToString();
                result.Add(user);
            }
            return result;
        }
    }
}
