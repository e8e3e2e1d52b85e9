namespace PriteRex.Dal.NewsLetter.News
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// ニュース一覧の1行
    /// </summary>
    public class ListNewsDalResultElement : DalSelectResultElement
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

        /// <summary>
        /// クリック数を取得または設定する。
        /// </summary>
        public int ClickCounter { get; set; }
    }

    #endregion
}
