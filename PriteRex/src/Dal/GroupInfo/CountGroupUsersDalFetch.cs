/*
 * Counts the users that ListGroupUsersDalFetch would list by reusing its Condition. Condition
 * writes the same where clause and appends the group names and then the status to values, so the
 * count matches the list filter.
 */
namespace PriteRex.Dal.GroupInfo
{
    using System.Collections.Generic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// グループ一覧のどれかに属する通常状態のユーザ数を取得するDalFetch
    /// </summary>
    public class CountGroupUsersDalFetch : DalScalarFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetScalarCommand(FetchProcessParam param)
        {
            List<object> values = new List<object>();
            ScalarCommand = "select count(*)" + ListGroupUsersDalFetch.Condition(((CountGroupUsersDalProcess)param).GroupList, values);
            Parameters = values.ToArray();
        }
    }
}
