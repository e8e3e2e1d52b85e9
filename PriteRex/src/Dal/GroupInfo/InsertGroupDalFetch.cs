/*
 * Inserts a group with only its name from InsertGroupDalProcess. No id is supplied, so the id is
 * whatever the groupinfo table assigns.
 */
namespace PriteRex.Dal.GroupInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// グループを登録するDalFetch
    /// </summary>
    public class InsertGroupDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertGroupDalProcess process = (InsertGroupDalProcess)param;
            UDICommand = "insert into groupinfo (groupname) values (?)";
            Parameters = new object[] { process.GroupName };
        }
    }
}
