/*
 * Lists the answering sessions of one questionnaire. The questionnaire ID goes into the DAL
 * parameter, and the select joins the caller's transaction when one is set. Each row's session
 * value and response time are copied into a ListSessionBizResultElement in DataList, in the order
 * the select returns them.
 */
namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using PriteRex.Dal.QuestionnaireManager.Response;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// アンケートの回答を一回ずつ回答順に取得する
    /// </summary>
    public class ListSessionBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ListSessionDalProcess processParam = new ListSessionDalProcess();
            processParam.QuestionnaireID = ((ListSessionBizProcess)param).QuestionnaireID;

            var dalFetch = new ListSessionDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            ListSessionBizResult result = new ListSessionBizResult();
            // A questionnaire with no responses leaves DataList empty while Result is still true.
            foreach (ListSessionDalResultElement row in dalFetch.SelectExecuteLogic(processParam))
            {
                ListSessionBizResultElement element = new ListSessionBizResultElement();
                element.ResponseSession = row.ResponseSession;
                // ResponseDatatime is copied as the string the DAL returns, and no date parsing or
                // formatting happens here.
                element.ResponseDatatime = row.ResponseDatatime;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
