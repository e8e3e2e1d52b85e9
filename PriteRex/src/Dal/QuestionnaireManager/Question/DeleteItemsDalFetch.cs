/*
 * Deletes every choice row of one question by matching questionitem rows to the QuestionID of a
 * DeleteItemsDalProcess, and a question with no choices deletes nothing.
 */
namespace PriteRex.Dal.QuestionnaireManager.Question
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 質問の選択肢をすべて削除する
    /// </summary>
    public class DeleteItemsDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeleteItemsDalProcess process = (DeleteItemsDalProcess)param;
            UDICommand = "delete from questionitem where questionid = ?";
            Parameters = new object[] { process.QuestionID };
        }
    }
}
