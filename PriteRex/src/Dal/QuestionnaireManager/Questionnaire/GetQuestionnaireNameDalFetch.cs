/*
 * Reads the title of one questionnaire as a scalar, looked up by the id in a
 * GetQuestionnaireNameDalProcess.
 */
namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// アンケートのタイトルを取得する
    /// </summary>
    public class GetQuestionnaireNameDalFetch : DalScalarFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetScalarCommand(FetchProcessParam param)
        {
            GetQuestionnaireNameDalProcess process = (GetQuestionnaireNameDalProcess)param;
            // When the id does not exist the query returns no row at all, which is different from
            // an empty title.
            ScalarCommand = "select title from questionnaire where id = ?";
            Parameters = new object[] { process.ID };
        }
    }
}
