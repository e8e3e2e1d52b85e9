namespace PriteRex.Logic.BBS
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// UpdateForumInfoBizLogic のパラメータ
    /// </summary>
    public class UpdateForumInfoBizProcess : BizProcessParm
    {
        /// <summary>フォーラムID</summary>
        public int ID { get; set; }

        /// <summary>新しいフォーラム名</summary>
        public string ForumName { get; set; }
    }
}
