/*
 * Lists the questions of one questionnaire. The questionnaire ID goes into a DAL parameter, and
 * the select fetch joins the caller's transaction when one is set. Each returned row is copied
 * field by field into a ListQuestionBizResultElement in DataList. The list keeps the order in
 * which the select returns rows.
 */
namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using PriteRex.Dal.QuestionnaireManager.Question;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// アンケートの質問を質問順に取得する
    /// </summary>
    public class ListQuestionBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListQuestionDalProcess processParam = new ListQuestionDalProcess();
            processParam.QuestionnaireID = ((ListQuestionBizProcess)param).QuestionnaireID;

            var dalFetch = new ListQuestionDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            ListQuestionBizResult result = new ListQuestionBizResult();
            // With no rows the loop does nothing, and the result is an empty DataList, not null,
            // with Result still true.
            foreach (ListQuestionDalResultElement row in dalFetch.SelectExecuteLogic(processParam))
            {
                ListQuestionBizResultElement element = new ListQuestionBizResultElement();
                element.ID = row.ID;
                element.Contents = row.Contents;
                element.QuestionType = row.QuestionType;
                element.QuestionOrder = row.QuestionOrder;
                element.TextInputRows = row.TextInputRows;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
