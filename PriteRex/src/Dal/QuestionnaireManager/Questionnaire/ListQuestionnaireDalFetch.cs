/*
 * Lists every questionnaire as id and title pairs: SetSelectCommand builds an unfiltered query
 * ordered by id, and SelectResultProcessing copies each row into a
 * ListQuestionnaireDalResultElement.
 */
namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// アンケートの一覧を取得する（登録順）
    /// </summary>
    public class ListQuestionnaireDalFetch : DalSelectFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // No filter and no parameters are set, the param argument is not read, and ascending
            // id gives the listing order.
            SelectCommand = "select id, title from questionnaire order by id";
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
                ListQuestionnaireDalResultElement element = new ListQuestionnaireDalResultElement();
                // row[0] and row[1] follow the select list, id then title, and both are kept as
                // strings.
                element.ID = row[0].ToString();
                element.Title = row[1].ToString();
                result.Add(element);
            }
            return result;
        }
    }
}
