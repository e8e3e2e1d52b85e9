namespace PriteRex.Dal.PostThread
{
    using System;

    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// InsertPostThreadDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class InsertPostThreadDalProcess : FetchProcessParam
    {
        /// <summary>
        /// フォーラムIDを取得または設定する。
        /// </summary>
        public int ForumId { get; set; }

        /// <summary>
        /// 親スレッドID(0 は新しいスレッド)を取得または設定する。
        /// </summary>
        public int ParentThreadId { get; set; }

        /// <summary>
        /// ユーザ名(ゲストは空)を取得または設定する。
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// ニックネームを取得または設定する。
        /// </summary>
        public string UserNickName { get; set; }

        /// <summary>
        /// タイトルを取得または設定する。
        /// </summary>
        public string PostTitle { get; set; }

        /// <summary>
        /// 内容を取得または設定する。
        /// </summary>
        public string PostContent { get; set; }

        /// <summary>
        /// 投稿日時を取得または設定する。
        /// </summary>
        public DateTime PostDatetime { get; set; }
    }

    #endregion
}
