/*
 * Looks up a Normal-status user by name alone. It reuses ValidationUserDalFetch's row reading, so
 * results are ValidationUserDalResultElement objects.
 */
namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 通常状態のユーザ1件を取得するDalFetch（行は ValidationUserDalFetch と同じく読む）
    /// </summary>
    public class SingleUserInfoDalFetch : ValidationUserDalFetch
    {
        /// <summary>
        /// ユーザ取得用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // The columns are the same as in the base query and in the same order, because the
            // inherited reader maps them by index. Unlike the base, no password is compared.
            SelectCommand = "select usergroup, friendlyname, lastchangepassworddate from userinfo where username = ? and status = ?";
            // This needs a SingleUserInfoDalProcess, not the base class's
            // ValidationUserDalProcess.
            Parameters = new object[] { ((SingleUserInfoDalProcess)param).UserName, DataStatus.Normal.ToString() };
        }
    }
}
