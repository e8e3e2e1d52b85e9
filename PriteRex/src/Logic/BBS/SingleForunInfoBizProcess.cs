namespace PriteRex.Logic.BBS
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// SingleForunInfoBizLogic のパラメータ
    /// </summary>
    public class SingleForunInfoBizProcess : BizProcessParm
    {
        /// <summary>フォーラムID</summary>
        public int ID { get; set; }
    }
}
