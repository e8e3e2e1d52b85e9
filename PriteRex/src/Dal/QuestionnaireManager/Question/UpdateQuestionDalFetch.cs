/*
 * Changes the order, type and text input rows of one question from an UpdateQuestionDalProcess,
 * leaving the question text unchanged and binding ID last for the where clause.
 */
namespace PriteRex.Dal.QuestionnaireManager.Question
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 質問の順・タイプ・入力行数を更新する
    /// </summary>
    public class UpdateQuestionDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateQuestionDalProcess process = (UpdateQuestionDalProcess)param;
            UDICommand = "update question set questionorder = ?, questiontype = ?, textinputrows = ? where id = ?";
            Parameters = new object[] { process.Order, process.QuestionType, process.TextInputRows, process.ID };
        }
    }
}
