/*
 * Inserts one response row from an InsertResponseDalProcess; rows that share a session value make
 * up one answer set.
 */
namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 回答を一行登録する
    /// </summary>
    public class InsertResponseDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertResponseDalProcess process = (InsertResponseDalProcess)param;
            UDICommand = "insert into response (questionnaireid, questionid, questionitemid, content, responsedatetime, responsesession) values (?, ?, ?, ?, ?, ?)";
            // The six values line up with the six columns in order, and the date is passed as a
            // string.
            Parameters = new object[] { process.QuestionnaireID, process.QuestionID, process.QuestionItemID, process.Content, process.ResponseDatatime, process.ResponseSession };
        }
    }
}
