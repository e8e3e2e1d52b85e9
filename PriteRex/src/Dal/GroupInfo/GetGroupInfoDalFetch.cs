/*
 * Reads one scalar value, the groupname of the groupinfo row whose id equals
 * GetGroupInfoDalProcess.GroupId, through a single ? filled from Parameters.
 */
namespace PriteRex.Dal.GroupInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// グループ名を取得するDalFetch
    /// </summary>
    public class GetGroupInfoDalFetch : DalScalarFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select groupname from groupinfo where id = ?";
            Parameters = new object[] { ((GetGroupInfoDalProcess)param).GroupId };
        }
    }
}
