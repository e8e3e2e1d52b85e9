namespace PriteRex.Logic.BBS
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// SingleForunInfoBizLogic用のプロセスパラメータクラス
    /// </summary>
    public class SingleForunInfoBizProcess : BizProcessParm
    {
        /// <summary>フォーラムID</summary>
        public int ID { get; set; }
    }
}
