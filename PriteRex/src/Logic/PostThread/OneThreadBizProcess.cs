namespace PriteRex.Logic.PostThread
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// OneThreadBizLogic のパラメータ
    /// </summary>
    public class OneThreadBizProcess : BizProcessParm
    {
        /// <summary>スレッドID（最初の投稿のID）</summary>
        public int ThreadId { get; set; }
    }
}
