namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 通常状態のユーザ1件を取得するDalFetch
    /// </summary>
    public class SingleUserInfoDalFetch : DalSelectFetch
    {
        /// <summary>
        /// ユーザ取得用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select usergroup, friendlyname from userinfo where username = ? and status = ?";
            Parameters = new object[] { ((SingleUserInfoDalProcess)param).UserName, DataStatus.Normal.ToString() };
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
                ValidationUserDalResultElement user = new ValidationUserDalResultElement();
                user.UserGroup = row[0].ToString();
                user.FriendlyName = row[1].ToString();
                result.Add(user);
            }
            return result;
        }
    }
}
