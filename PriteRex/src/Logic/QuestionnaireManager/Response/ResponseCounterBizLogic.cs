/*
 * Counts the responses that chose one option of a questionnaire. The questionnaire and option IDs
 * are copied into ResponseCounterDalProcess, and the scalar from ResponseCounterDalFetch comes
 * back as ResultData.
 */
namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using PriteRex.Dal.QuestionnaireManager.Response;

    using SYLAREL.BusinessLogic;

    /// <summary>
    /// 選択肢を選んだ回答の数を取得する（ResultData）
    /// </summary>
    public class ResponseCounterBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            ResponseCounterDalProcess processParam = new ResponseCounterDalProcess();
            processParam.QuestionnaireID = ((ResponseCounterBizProcess)param).QuestionnaireID;
            processParam.QuestionItemID = ((ResponseCounterBizProcess)param).QuestionItemID;

            var dalFetch = new ResponseCounterDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                // The fetch joins the caller's transaction only when one is set; otherwise it runs
                // on its own.
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            // ResultData is the raw object from the scalar query and is not converted to a number,
            // so callers must convert it. Result is true whenever no exception is thrown.
            return new BizResult { Result = true, ResultData = dalFetch.ScalarExecuteLogic(processParam) };
        }
    }
}
