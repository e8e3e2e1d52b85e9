namespace PriteRex.Dal.ScheduleJoinMember
{
    using PriteRex.Dal.GroupInfo;
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// スケジュールの参加者（ユーザ名とニックネーム）を取得するDalFetch（パラメータはJoinScheduleDalProcessのID）
    /// </summary>
    public class ListScheduleJoinMemberDalFetch : DalSelectFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select schedulejoinmember.username, friendlyname from schedulejoinmember"
                + " left join userinfo on userinfo.username = schedulejoinmember.username where scheduleid = ? order by schedulejoinmember.username";
            Parameters = new object[] { ((JoinScheduleDalProcess)param).ID };
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in ((TableData)dataContainer).Rows)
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
