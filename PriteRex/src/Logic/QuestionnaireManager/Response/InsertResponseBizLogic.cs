/*
 * Inserts one response row. The questionnaire, question, chosen item, free text, response time and
 * session are copied from InsertResponseBizProcess into the DAL parameter, and the insert runs
 * once. Each call writes a single row, so a full answer takes one call per row. A caller wanting
 * those rows to succeed or fail together must set the same transaction for every call.
 */
namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using PriteRex.Dal.QuestionnaireManager.Response;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 回答を一行登録する（一回の回答の行は同じトランザクションに参加させる）
    /// </summary>
    public class InsertResponseBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            InsertResponseDalProcess processParam = new InsertResponseDalProcess();
            processParam.QuestionnaireID = ((InsertResponseBizProcess)param).QuestionnaireID;
            processParam.QuestionID = ((InsertResponseBizProcess)param).QuestionID;
            processParam.QuestionItemID = ((InsertResponseBizProcess)param).QuestionItemID;
            // Content is passed as given, with no encoding step here, while GetOneSessionBizLogic
            // decodes stored response content when reading it.
            processParam.Content = ((InsertResponseBizProcess)param).Content;
            processParam.ResponseDatatime = ((InsertResponseBizProcess)param).ResponseDatatime;
            processParam.ResponseSession = ((InsertResponseBizProcess)param).ResponseSession;

            var dalFetch = new InsertResponseDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            dalFetch.UDIExecuteLogic(processParam);

            return new BizResult { Result = true };
        }
    }
}
