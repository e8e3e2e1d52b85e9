/*
 * Copies the question fields from InsertQuestionBizProcess into InsertQuestionDalProcess. It
 * defaults TextInputRows, joins the caller's transaction when one exists, then runs the insert.
 */
namespace PriteRex.Logic.QuestionnaireManager.Question
{
    using PriteRex.Dal.QuestionnaireManager.Question;

    using SYLAREL.BusinessLogic;

    #region

    #endregion

    /// <summary>
    /// 質問データ新規登録ビジネスロジック
    /// </summary>
    public class InsertQuestionBizLogic : BizLogic
    {
        /// <summary>
        /// ビジネスロジック
        /// </summary>
        /// <param name="param">ビジネスプロセスパラメータ値</param>
        /// <returns>結果</returns>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            // Dalプロセス
            var processParam = new InsertQuestionDalProcess();

            // コンテンツ
            processParam.Contents = ((InsertQuestionBizProcess)param).Contents;

            // アンケートID
            processParam.QuestionnaireID = ((InsertQuestionBizProcess)param).QuestionnaireID;

            // 質問順
            processParam.QuestionOrder = ((InsertQuestionBizProcess)param).QuestionOrder;

            // 質問タイプ
            processParam.QuestionType = ((InsertQuestionBizProcess)param).QuestionType;

            // TextInputRows
            if (!string.IsNullOrEmpty(((InsertQuestionBizProcess)param).TextInputRows))
            {
                processParam.TextInputRows = ((InsertQuestionBizProcess)param).TextInputRows;
            }
            else
            {
                // A null or empty TextInputRows becomes "1"; a value of only spaces is not empty
                // and passes through unchanged.
                processParam.TextInputRows = "1";
            }

            // Dal初期化
            var dalFetch = new InsertQuestionDalFetch();

            // joint transaction
            if (SylarelTransaction != null)
            {
                // Joining makes the insert part of the caller's transaction; with no transaction
                // the fetch runs on its own.
                dalFetch.JoinTransaction(SylarelTransaction);
            }

            // Dal実行
            dalFetch.UDIExecuteLogic(processParam);

            // Result is set to true without inspecting anything returned by UDIExecuteLogic.
            return new BizResult { Result = true };
        }
    }
}
