/*
 * Builds the parameterized statement that renames one row of groupinfo, taking the new name and
 * the id from an UpdateGroupDalProcess.
 */
namespace PriteRex.Dal.GroupInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// グループ名を更新するDalFetch
    /// </summary>
    public class UpdateGroupDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateGroupDalProcess process = (UpdateGroupDalProcess)param;
            UDICommand = "update groupinfo set groupname = ? where id = ?";
            // The order must follow the placeholders: the name first, then the id.
            Parameters = new object[] { process.GroupName, process.GroupId };
        }
    }
}
