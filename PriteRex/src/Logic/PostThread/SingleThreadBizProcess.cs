namespace PriteRex.Logic.PostThread
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// SingleThreadBizLogic のパラメータ
    /// </summary>
    public class SingleThreadBizProcess : BizProcessParm
    {
        /// <summary>投稿ID</summary>
        public int ID { get; set; }
    }
}
