namespace PriteRex.Dal.QuestionnaireManager.Response
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// InsertResponseDalFetch用のプロセスパラメータ
    /// </summary>
    public class InsertResponseDalProcess : FetchProcessParam
    {
        /// <summary>
        /// アンケートID
        /// </summary>
        public string QuestionnaireID { get; set; }

        /// <summary>
        /// 質問ID
        /// </summary>
        public string QuestionID { get; set; }

        /// <summary>
        /// 選択肢ID（記述は0）
        /// </summary>
        public string QuestionItemID { get; set; }

        /// <summary>
        /// 記述の回答
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 回答日時
        /// </summary>
        public string ResponseDatatime { get; set; }

        /// <summary>
        /// 回答のセッション（一回の回答の行で同じ）
        /// </summary>
        public string ResponseSession { get; set; }
    }
}
