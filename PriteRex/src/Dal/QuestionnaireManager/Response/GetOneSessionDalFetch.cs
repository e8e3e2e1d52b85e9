/*
 * Reads all rows of one answer session within a questionnaire, joined to the chosen choice text;
 * SelectResultProcessing maps each row to a GetOneSessionDalResultElement in response id order.
 */
namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 一回の回答の各行を選択肢の内容と取得する
    /// </summary>
    public class GetOneSessionDalFetch : DalSelectFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            GetOneSessionDalProcess process = (GetOneSessionDalProcess)param;
            // A left join keeps response rows whose questionitemid matches no questionitem id,
            // giving them a null itemcontents.
            SelectCommand = "select r.questionid, i.itemcontents, r.content from response as r left join questionitem as i on r.questionitemid = i.id where r.questionnaireid = ? and r.responsesession = ? order by r.id";
            // The questionnaire id comes before the session, matching the order of the two ?
            // marks.
            Parameters = new object[] { process.QuestionnaireID, process.ResponseSession };
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                GetOneSessionDalResultElement element = new GetOneSessionDalResultElement();
                element.QuestionID = row[0].ToString();
                // row[1] is the joined choice text and row[2] is the free-text content from
                // response.
                element.QuestionItemContent = row[1].ToString();
                element.ResponseContent = row[2].ToString();
                result.Add(element);
            }
            return result;
        }
    }
}
