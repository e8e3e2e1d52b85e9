/*
 * Lists the choices of one question. The question ID goes into a DAL parameter, and the select
 * fetch joins the caller's transaction when one is set. Each row's ID, ItemContents and ItemOrder
 * are copied into a ListQuestionItemBizResultElement. DataList keeps the order in which the select
 * returns the rows.
 */
namespace PriteRex.Logic.QuestionnaireManager.QuestionItem
{
    using PriteRex.Dal.QuestionnaireManager.QuestionItem;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 質問の選択肢を項目順に取得する
    /// </summary>
    public class ListQuestionItemBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListQuestionItemDalProcess processParam = new ListQuestionItemDalProcess();
            processParam.QuestionID = ((ListQuestionItemBizProcess)param).QuestionID;

            var dalFetch = new ListQuestionItemDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            ListQuestionItemBizResult result = new ListQuestionItemBizResult();
            // A question with no choices, such as a free-text one, leaves DataList empty while
            // Result is still true.
            foreach (ListQuestionItemDalResultElement row in dalFetch.SelectExecuteLogic(processParam))
            {
                ListQuestionItemBizResultElement element = new ListQuestionItemBizResultElement();
                element.ID = row.ID;
                element.ItemContents = row.ItemContents;
                element.ItemOrder = row.ItemOrder;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
