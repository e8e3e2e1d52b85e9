/*
 * Deletes every response row that shares one session value, removing a whole single answer set at
 * once, using a DeleteSessionResponseDalProcess.
 */
namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 一回の回答をすべて削除する
    /// </summary>
    public class DeleteSessionResponseDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            DeleteSessionResponseDalProcess process = (DeleteSessionResponseDalProcess)param;
            // Only the session is matched; there is no questionnaire id filter.
            UDICommand = "delete from response where responsesession = ?";
            Parameters = new object[] { process.SessionID };
        }
    }
}
