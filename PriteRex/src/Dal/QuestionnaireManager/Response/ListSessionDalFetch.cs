/*
 * Lists the distinct answer sessions of one questionnaire with their response time, one entry per
 * session, and maps them into ListSessionDalResultElement objects.
 */
namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// アンケートの回答を回答順に一回ずつ取得する
    /// </summary>
    public class ListSessionDalFetch : DalSelectFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListSessionDalProcess process = (ListSessionDalProcess)param;
            // Grouping by session and datetime collapses the many rows of one answer into one, and
            // ordering by min(id) sorts sessions by their smallest response id; a session with two
            // different datetimes would appear twice.
            SelectCommand = "select responsesession, responsedatetime from response where questionnaireid = ? group by responsesession, responsedatetime order by min(id)";
            Parameters = new object[] { process.QuestionnaireID };
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                ListSessionDalResultElement element = new ListSessionDalResultElement();
                element.ResponseSession = row[0].ToString();
                // row[0] is the session and row[1] is the datetime, both kept as strings.
                element.ResponseDatatime = row[1].ToString();
                result.Add(element);
            }
            return result;
        }
    }
}
