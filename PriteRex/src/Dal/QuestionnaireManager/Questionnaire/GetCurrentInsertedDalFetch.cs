/*
 * Returns the largest questionnaire id as a scalar; the parameter is not read here.
 */
namespace PriteRex.Dal.QuestionnaireManager.Questionnaire
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 最後に登録したアンケートのIDを取得する
    /// </summary>
    public class GetCurrentInsertedDalFetch : DalScalarFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetScalarCommand(FetchProcessParam param)
        {
            // On an empty table max(id) yields SQL NULL.
            ScalarCommand = "select max(id) from questionnaire";
        }
    }
}
