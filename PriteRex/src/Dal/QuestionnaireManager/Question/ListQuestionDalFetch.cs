/*
 * Lists the questions of one questionnaire in question order and maps each row into a
 * ListQuestionDalResultElement. SetSelectCommand takes QuestionnaireID from a
 * ListQuestionDalProcess, and SelectResultProcessing copies the five columns by position as
 * strings, so the select list and the row indices must change together.
 */
namespace PriteRex.Dal.QuestionnaireManager.Question
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// アンケートの質問を質問順に取得する
    /// </summary>
    public class ListQuestionDalFetch : DalSelectFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListQuestionDalProcess process = (ListQuestionDalProcess)param;
            // Questions with the same questionorder fall back to id order, so equal orders still
            // list in a fixed sequence.
            SelectCommand = "select id, contents, questiontype, questionorder, textinputrows from question where questionnaireid = ? order by questionorder, id";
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
                ListQuestionDalResultElement element = new ListQuestionDalResultElement();
                // Every value stays a string, including questiontype and textinputrows, so callers
                // must convert them before doing arithmetic or comparisons.
                element.ID = row[0].ToString();
                element.Contents = row[1].ToString();
                element.QuestionType = row[2].ToString();
                element.QuestionOrder = row[3].ToString();
                element.TextInputRows = row[4].ToString();
                result.Add(element);
            }
            return result;
        }
    }
}
