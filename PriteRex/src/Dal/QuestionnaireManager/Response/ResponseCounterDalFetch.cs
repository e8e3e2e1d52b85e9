/*
 * Counts how many response rows in one questionnaire picked a given choice id, returning the count
 * as a scalar.
 */
namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 選択肢を選んだ回答の数を取得する
    /// </summary>
    public class ResponseCounterDalFetch : DalScalarFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ResponseCounterDalProcess process = (ResponseCounterDalProcess)param;
            // count(*) yields 0, not NULL, when no response chose the item.
            ScalarCommand = "select count(*) from response where questionnaireid = ? and questionitemid = ?";
            Parameters = new object[] { process.QuestionnaireID, process.QuestionItemID };
        }
    }
}
