/*
 * Soft-deletes a user by setting its status to DummyDelete instead of removing the row.
 */
namespace PriteRex.Dal.UserInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ユーザを削除状態(DummyDelete)にするDalFetch
    /// </summary>
    public class DeleteUserDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeleteUserDalProcess process = (DeleteUserDalProcess)param;
            // The row stays, so queries filtered on the Normal status stop seeing the user.
            // UserExistCheckDalFetch ignores status and still counts the name.
            UDICommand = "update userinfo set status = ? where username = ?";
            Parameters = new object[] { DataStatus.DummyDelete.ToString(), process.UserName };
        }
    }
}
