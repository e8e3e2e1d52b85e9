/*
 * Deletes one question row by the string ID of a DeleteQuestionDalProcess. This statement does not
 * touch questionitem rows, which DeleteItemsDalFetch deletes by questionid.
 */
namespace PriteRex.Dal.QuestionnaireManager.Question
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 質問を削除する
    /// </summary>
    public class DeleteQuestionDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeleteQuestionDalProcess process = (DeleteQuestionDalProcess)param;
            UDICommand = "delete from question where id = ?";
            Parameters = new object[] { process.ID };
        }
    }
}
