/*
 * Builds the insert for a new user row, and the status is always Normal.
 */
namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 通常状態のユーザを登録するDalFetch（パスワードの変更日時は登録日時）
    /// </summary>
    public class InsertUserDalFetch : DalUdiFetch
    {
        /// <summary>
        /// ユーザ登録用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertUserDalProcess process = (InsertUserDalProcess)param;
            // lastchangepassworddate is not in the column list, so this command leaves it to the
            // table.
            UDICommand = "insert into userinfo (username, password, friendlyname, usergroup, status) values (?, ?, ?, ?, ?)";
            // The password is written as given; its parameter class documents it as an
            // Md5Cryptogram.Md5Hash value, so any hashing must happen before this point.
            Parameters = new object[] { process.UserName, process.Password, process.FriendlyName, process.UserGroup, DataStatus.Normal.ToString() };
        }
    }
}
