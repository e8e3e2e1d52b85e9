/*
 * Deletes the groupinfo row with DeleteGroupDalProcess.GroupId. The statement touches only
 * groupinfo, so userinfo rows whose usergroup refers to that group are not changed by it.
 */
namespace PriteRex.Dal.GroupInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// グループを削除するDalFetch
    /// </summary>
    public class DeleteGroupDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeleteGroupDalProcess process = (DeleteGroupDalProcess)param;
            UDICommand = "delete from groupinfo where id = ?";
            Parameters = new object[] { process.GroupId };
        }
    }
}
