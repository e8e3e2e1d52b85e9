namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    using SYLAREL.BusinessLogic;

    #region

    #endregion

    /// <summary>
    /// ListQuestionnaireBizLogic用のビジネスロジック結果格納値クラス
    /// </summary>
    public class ListQuestionnaireBizResultElement : BizResultElement
    {
        /// <summary>
        /// アンケートIDを取得または設定する。
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// タイトルを取得または設定する。
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// アンケートステータスを取得または設定する。
        /// </summary>
        public string QuestionnaireStatus { get; set; }
    }
}
