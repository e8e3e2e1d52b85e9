/*
 * Builds the insert that adds one questionnaire from the title in an
 * InsertQuestionnaireDalProcess.
 */
namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// アンケートを登録する
    /// </summary>
    public class InsertQuestionnaireDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertQuestionnaireDalProcess process = (InsertQuestionnaireDalProcess)param;
            // The id is left out of the column list, so this code never sets it;
            // GetCurrentInsertedDalFetch reads max(id) from this table.
            UDICommand = "insert into questionnaire (title) values (?)";
            Parameters = new object[] { process.Title };
        }
    }
}
