/*
 * Lists all questionnaires. The select fetch runs with a null parameter and joins the caller's
 * transaction when one is set. Each row's ID and Title are copied into a
 * ListQuestionnaireBizResultElement in DataList, in the order the select returns them. param is
 * never read.
 */
namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using PriteRex.Dal.QuestionnaireManager.Questionnaire;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// アンケートの一覧を取得する（パラメータなし）
    /// </summary>
    public class ListQuestionnaireBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            var dalFetch = new ListQuestionnaireDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            ListQuestionnaireBizResult result = new ListQuestionnaireBizResult();
            // With no questionnaires, DataList stays empty and Result is still true.
            foreach (ListQuestionnaireDalResultElement row in dalFetch.SelectExecuteLogic(null))
            {
                ListQuestionnaireBizResultElement element = new ListQuestionnaireBizResultElement();
                element.ID = row.ID;
                element.Title = row.Title;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
