/*
 * Lists all groups ordered by id as ListGroupInfoDalResultElement items in a plain
 * DalSelectResult, without using anything from the process parameter.
 */
namespace PriteRex.Dal.GroupInfo
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// グループ一覧(ID順)を取得するDalFetch(パラメータなし)
    /// </summary>
    public class ListGroupInfoDalFetch : DalSelectFetch
    {
        /// <summary>
        /// グループ一覧取得用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select id, groupname from groupinfo order by id";
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                ListGroupInfoDalResultElement group = new ListGroupInfoDalResultElement();
                // The id is kept as a string here, while DeleteGroupDalProcess and
                // GetGroupInfoDalProcess take an int GroupId, so callers passing it on must
                // convert it, e.g. "12" to 12.
                group.GroupID = row[0].ToString();
                group.GroupName = row[1].ToString();
                result.Add(group);
            }
            return result;
        }
    }
}
