/*
 * Builds the update that sets a new order value for one choice, found by its id, from an
 * UpdateItemDalProcess.
 */
namespace PriteRex.Dal.QuestionnaireManager.QuestionItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 選択肢の順を更新する
    /// </summary>
    public class UpdateItemDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateItemDalProcess process = (UpdateItemDalProcess)param;
            UDICommand = "update questionitem set itemorder = ? where id = ?";
            // The new order comes first and the id second, matching the two ? marks.
            Parameters = new object[] { process.ItemOrder, process.ID };
        }
    }
}
