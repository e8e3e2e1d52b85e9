namespace PriteRex.Logic.PostThread
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// UpdatePostThreadBizLogic のパラメータ
    /// </summary>
    public class UpdatePostThreadBizProcess : BizProcessParm
    {
        /// <summary>投稿ID</summary>
        public int ID { get; set; }

        /// <summary>新しいタイトル</summary>
        public string PostTitle { get; set; }

        /// <summary>新しい内容</summary>
        public string PostContent { get; set; }
    }
}
