namespace PriteRex.Logic.PostThread
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// DeletePostThreadBizLogic のパラメータ
    /// </summary>
    public class DeletePostThreadBizProcess : BizProcessParm
    {
        /// <summary>投稿ID</summary>
        public string ID { get; set; }
    }
}
