namespace PriteRex.Logic.BBS
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// BbsConfigBizLogic のパラメータ（1ページのスレッド数は OnePageMaxItemsCount）
    /// </summary>
    public class BbsConfigBizProcess : BizProcessParm
    {
        /// <summary>投稿に画像認証を使うかどうか</summary>
        public bool IsBBsUseVerifyImage { get; set; }
    }
}
