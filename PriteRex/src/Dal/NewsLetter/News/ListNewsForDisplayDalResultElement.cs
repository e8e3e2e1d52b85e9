namespace PriteRex.Dal.NewsLetter.News
{
    using SYLAREL.DataAccess;

    #region

    #endregion

    /// <summary>
    /// ニュース一覧取得用結果格納値クラス
    /// </summary>
    public class ListNewsForDisplayDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// ニュースIDを取得または設定する。
        /// </summary>
        public string NewsID { get; set; }

        /// <summary>
        /// ニュースタイトルを取得または設定する。
        /// </summary>
        public string NewsTitle { get; set; }

        /// <summary>
        /// ニュース内容を取得または設定する。
        /// </summary>
        public string NewsContent { get; set; }

        /// <summary>
        /// 登録日時を取得または設定する。
        /// </summary>
        public string RegDatetime { get; set; }
    }
}
