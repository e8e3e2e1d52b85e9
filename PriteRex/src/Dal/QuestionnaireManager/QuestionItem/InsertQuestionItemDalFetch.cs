/*
 * Builds the insert statement that adds one choice under a question, with its text and order
 * value, from an InsertQuestionItemDalProcess.
 */
namespace PriteRex.Dal.QuestionnaireManager.QuestionItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 選択肢を登録する
    /// </summary>
    public class InsertQuestionItemDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertQuestionItemDalProcess process = (InsertQuestionItemDalProcess)param;
            UDICommand = "insert into questionitem (questionid, itemcontents, itemorder) values (?, ?, ?)";
            // Values follow the column list order: question id, contents, item order.
            Parameters = new object[] { process.QuestionID, process.ItemContents, process.ItemOrder };
        }
    }
}
