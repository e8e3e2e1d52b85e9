/*
 * Builds the delete statement that removes one questionnaire row by id, taking the id from a
 * DeleteQuestionnaireDalProcess.
 */
namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// アンケートを削除する
    /// </summary>
    public class DeleteQuestionnaireDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeleteQuestionnaireDalProcess process = (DeleteQuestionnaireDalProcess)param;
            // An id with no matching row deletes nothing, and the cast above throws if another
            // parameter type is passed.
            UDICommand = "delete from questionnaire where id = ?";
            Parameters = new object[] { process.ID };
        }
    }
}
