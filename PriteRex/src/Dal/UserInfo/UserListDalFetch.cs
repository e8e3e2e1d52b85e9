/*
 * Builds a paged SELECT of users whose status is DataStatus.Normal, left-joined to their group,
 * and maps each row to a UserListDalResultElement. Page N returns the top OnePageMaxItemsCount
 * usernames that are not among the top (N-1)*OnePageMaxItemsCount usernames of the same filtered
 * set.
 */
namespace PriteRex.Dal.UserInfo
{
    using System;

    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 投稿済みのユーザ一覧取得用のDalFetch
    /// </summary>
    public class UserListDalFetch : DalSelectFetch
    {
        /// <summary>
        /// ユーザ一覧取得用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // SELECT文
            SelectCommand = "select top " + ((UserListDalProcess)param).OnePageMaxItemsCount + @"
username , friendlyname, groupinfo.id, groupinfo.groupname from userinfo left join groupinfo on groupinfo.ID = userinfo.usergroup where userinfo.status = '" + DataStatus.Normal + "'";

            // 1ページ目以外 
            if (((UserListDalProcess)param).PageIndex != 1)
            {
                // For example, PageIndex 3 with 10 per page appends "and username not in (select
                // top 20 username ...)". Page 1 skips this subquery.
                SelectCommand +=
                    " and username not in (select top " +
                    (((UserListDalProcess)param).PageIndex - 1) * ((UserListDalProcess)param).OnePageMaxItemsCount +
                    " username from userinfo left join groupinfo on groupinfo.ID = userinfo.usergroup where userinfo.status = '" + DataStatus.Normal+ "'";
                // Closes the NOT IN subquery opened above.
                SelectCommand += ")";
            }
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            var result = new UserListDalResult();

            // 取得結果の回数分ループ
            foreach (Row row in dataContainer.Rows)
            {
                var user = new UserListDalResultElement();
                // Columns are read by position, so indexes 0 to 3 must stay in step with the
                // select list order: username, friendlyname, groupinfo.id, groupname.
                user.UserName = row[0].ToString();
                user.FriendlyName = row[1].ToString();
                // A user with no matching group gets an empty id from the left join, which is
                // stored as -1 instead of failing the integer conversion.
                user.UserGroupID = Convert.ToInt32(string.IsNullOrEmpty(row[2].ToString()) ? "-1" : row[2].ToString());
                user.UserGroupName = row[3].ToString();
                result.Add(user);
            }

            return result;
        }
    }
}
