/*
 * Inserts a question row from an InsertQuestionDalProcess, binding all five string values in
 * column order. The statement does not return the new id, and GetCurrentInsertedDalFetch reads the
 * largest id instead.
 */
namespace PriteRex.Dal.QuestionnaireManager.Question
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 質問を登録する
    /// </summary>
    public class InsertQuestionDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertQuestionDalProcess process = (InsertQuestionDalProcess)param;
            UDICommand = "insert into question (questionnaireid, contents, questiontype, questionorder, textinputrows) values (?, ?, ?, ?, ?)";
            Parameters = new object[] { process.QuestionnaireID, process.Contents, process.QuestionType, process.QuestionOrder, process.TextInputRows };
        }
    }
}
