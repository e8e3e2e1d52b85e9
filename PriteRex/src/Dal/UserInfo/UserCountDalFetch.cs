/*
 * Counts users whose status is Normal, using a scalar query that reads nothing from its parameter.
 */
namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 通常状態のユーザ数を取得するDalFetch(パラメータなし)
    /// </summary>
    public class UserCountDalFetch : DalScalarFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetScalarCommand(FetchProcessParam param)
        {
            // Users set to DummyDelete by DeleteUserDalFetch are left out of the count.
            ScalarCommand = "select count(*) from userinfo where status = ?";
            Parameters = new object[] { DataStatus.Normal.ToString() };
        }
    }
}
