namespace PriteRex.Logic.PostThread
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ListPostThreadBizLogic のパラメータ（PageIndex と OnePageMaxItemsCount でページを選ぶ）
    /// </summary>
    public class ListPostThreadBizProcess : BizProcessParm
    {
        /// <summary>フォーラムID</summary>
        public int ForumId { get; set; }
    }
}
