/*
 * Reads the content of every response to one question in one questionnaire, lowest response id
 * first, and returns each as a ListResponseItemDalResultElement.
 */
namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 記述の質問の回答を回答順に取得する
    /// </summary>
    public class ListResponseItemDalFetch : DalSelectFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListResponseItemDalProcess process = (ListResponseItemDalProcess)param;
            // Rows are not limited to free-text answers; every response to the question is
            // returned with its content column as stored.
            SelectCommand = "select content from response where questionnaireid = ? and questionid = ? order by id";
            // The questionnaire id comes first, then the question id, matching the ? marks.
            Parameters = new object[] { process.QuestionnaireID, process.QuestionID };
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
                ListResponseItemDalResultElement element = new ListResponseItemDalResultElement();
                element.Content = row[0].ToString();
                result.Add(element);
            }
            return result;
        }
    }
}
