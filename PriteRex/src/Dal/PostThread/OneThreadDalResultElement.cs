namespace PriteRex.Dal.PostThread
{
    using System;

    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// スレッドの1投稿
    /// </summary>
    public class OneThreadDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// IDを取得または設定する。
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// フォーラムIDを取得または設定する。
        /// </summary>
        public int ForumId { get; set; }

        /// <summary>
        /// 親スレッドID(0 はスレッドの最初の投稿)を取得または設定する。
        /// </summary>
        public int ParentThreadId { get; set; }

        /// <summary>
        /// ユーザ名(ゲストは空)を取得または設定する。
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// タイトルを取得または設定する。
        /// </summary>
        public string PostTitle { get; set; }

        /// <summary>
        /// 内容を取得または設定する。
        /// </summary>
        public string PostContent { get; set; }

        /// <summary>
        /// ニックネームを取得または設定する。
        /// </summary>
        public string UserNickName { get; set; }

        /// <summary>
        /// 投稿日時を取得または設定する。
        /// </summary>
        public DateTime PostDatetime { get; set; }

        /// <summary>
        /// 更新日時(未更新は DateTime.MinValue)を取得または設定する。
        /// </summary>
        public DateTime UpdateDatetime { get; set; }
    }

    #endregion
}
