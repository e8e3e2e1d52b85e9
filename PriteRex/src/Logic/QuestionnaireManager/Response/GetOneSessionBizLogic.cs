/*
 * Loads every response row of one answering session within a questionnaire. The questionnaire ID
 * and session go into the DAL parameter, and the select joins the caller's transaction when one is
 * set. Each row becomes a GetOneSessionBizResultElement in DataList. The question ID and chosen
 * item text are copied as stored, while the free-text content is decoded first.
 */
namespace PriteRex.Logic.QuestionnaireManager.Response
{
    using PriteRex.Dal.QuestionnaireManager.Response;

    using SYLAREL.BusinessLogic;
    using SYLAREL.Core;

    /// <summary>
    /// 一回の回答の各行を取得する
    /// </summary>
    public class GetOneSessionBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            GetOneSessionDalProcess processParam = new GetOneSessionDalProcess();
            processParam.QuestionnaireID = ((GetOneSessionBizProcess)param).QuestionnaireID;
            processParam.ResponseSession = ((GetOneSessionBizProcess)param).ResponseSession;

            var dalFetch = new GetOneSessionDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            // With no matching rows, DataList is empty and Result is still true.
            GetOneSessionBizResult result = new GetOneSessionBizResult();
            foreach (GetOneSessionDalResultElement row in dalFetch.SelectExecuteLogic(processParam))
            {
                GetOneSessionBizResultElement element = new GetOneSessionBizResultElement();
                element.QuestionID = row.QuestionID;
                // QuestionItemContent is copied without decoding; only ResponseContent goes
                // through StringDecode.
                element.QuestionItemContent = row.QuestionItemContent;
                // The text is stored HTML-encoded; the page encodes the plain text it shows.
                element.ResponseContent = StringUtility.StringDecode(row.ResponseContent);
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
