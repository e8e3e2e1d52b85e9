namespace PriteRex.Dal.NewsLetter.News
{
    using System;
    using SYLAREL.DataAccess;

    /// <summary>
    /// InsertNewsDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class InsertNewsDalProcess : FetchProcessParam
    {
        /// <summary>タイトル</summary>
        public string NewsTitle { get; set; }

        /// <summary>内容</summary>
        public string NewsContent { get; set; }

        /// <summary>登録日時</summary>
        public DateTime RegDatetime { get; set; }

        /// <summary>タグID</summary>
        public string NewsTagId { get; set; }
    }
}
