/*
 * Reads the choices of one question: SetSelectCommand builds a query filtered by question id, and
 * SelectResultProcessing turns each returned row into a ListQuestionItemDalResultElement.
 */
namespace PriteRex.Dal.QuestionnaireManager.QuestionItem
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 質問の選択肢を項目順に取得する
    /// </summary>
    public class ListQuestionItemDalFetch : DalSelectFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ListQuestionItemDalProcess process = (ListQuestionItemDalProcess)param;
            // Sorting by id after itemorder breaks ties, so two choices that both have order 1
            // come out by ascending id.
            SelectCommand = "select id, itemcontents, itemorder from questionitem where questionid = ? order by itemorder, id";
            Parameters = new object[] { process.QuestionID };
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            // No rows give an empty result, not null.
            DalSelectResult result = new DalSelectResult();
            // Columns are read by position, so row[0] to row[2] must stay in step with the select
            // list: id, itemcontents, itemorder.
            foreach (Row row in dataContainer.Rows)
            {
                ListQuestionItemDalResultElement element = new ListQuestionItemDalResultElement();
                element.ID = row[0].ToString();
                element.ItemContents = row[1].ToString();
                element.ItemOrder = row[2].ToString();
                result.Add(element);
            }
            return result;
        }
    }
}
