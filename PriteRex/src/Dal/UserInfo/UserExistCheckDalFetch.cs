/*
 * Counts userinfo rows that have a given user name, whatever their status.
 */
namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ユーザ名を使っているユーザ（状態を問わない）の数を取得するDalFetch
    /// </summary>
    public class UserExistCheckDalFetch : DalScalarFetch
    {
        /// <summary>
        /// ユーザ数取得用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetScalarCommand(FetchProcessParam param)
        {
            // Status is not filtered, so a soft-deleted name still counts. A result of zero means
            // no row of any status uses the name.
            ScalarCommand = "select count(*) from userinfo where username = ?";
            Parameters = new object[] { ((UserExistCheckDalProcess)param).UserName };
        }
    }
}
