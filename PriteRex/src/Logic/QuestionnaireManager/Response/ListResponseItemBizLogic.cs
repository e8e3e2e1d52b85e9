/*
 * Lists the free-text answers given to one question of one questionnaire. Both IDs go into the DAL
 * parameter, and the select joins the caller's transaction when one is set. Only each row's
 * Content is copied into DataList, in the order the select returns rows.
 */
namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using PriteRex.Dal.QuestionnaireManager.Response;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 記述の質問の回答を回答順に取得する
    /// </summary>
    public class ListResponseItemBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListResponseItemDalProcess processParam = new ListResponseItemDalProcess();
            processParam.QuestionnaireID = ((ListResponseItemBizProcess)param).QuestionnaireID;
            processParam.QuestionID = ((ListResponseItemBizProcess)param).QuestionID;

            var dalFetch = new ListResponseItemDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            // A question with no answers yields an empty DataList with Result true.
            ListResponseItemBizResult result = new ListResponseItemBizResult();
            foreach (ListResponseItemDalResultElement row in dalFetch.SelectExecuteLogic(processParam))
            {
                ListResponseItemBizResultElement element = new ListResponseItemBizResultElement();
                // Content is copied as stored, without the StringDecode step that
                // GetOneSessionBizLogic applies to response text.
                element.Content = row.Content;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
