/*
 * Builds the update that replaces a user's password and records the change time from the local
 * clock.
 */
namespace PriteRex.Dal.UserInfo
{
    using System;

    using SYLAREL.DataAccess;

    /// <summary>
    /// ユーザのパスワードを変え、変更日時を今にするDalFetch
    /// </summary>
    public class RechangePasswordDalFetch : DalUdiFetch
    {
        /// <summary>
        /// パスワード変更用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            RechangePasswordDalProcess process = (RechangePasswordDalProcess)param;
            // There is no status filter, so a user in DummyDelete status can still have its
            // password changed. An unknown user name updates no row.
            UDICommand = "update userinfo set password = ?, lastchangepassworddate = ? where username = ?";
            // Values follow the placeholder order: password, then time, then user name.
            Parameters = new object[] { process.Password, DateTime.Now, process.UserName };
        }
    }
}
