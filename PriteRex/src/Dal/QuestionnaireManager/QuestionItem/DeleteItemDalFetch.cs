/*
 * Builds the delete statement that removes one choice row from questionitem, taking the choice id
 * from a DeleteItemDalProcess.
 */
namespace PriteRex.Dal.QuestionnaireManager.QuestionItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 選択肢を削除する
    /// </summary>
    public class DeleteItemDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeleteItemDalProcess process = (DeleteItemDalProcess)param;
            // An id that matches no row deletes nothing.
            UDICommand = "delete from questionitem where id = ?";
            Parameters = new object[] { process.ID };
        }
    }
}
