using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Products
{
    /// <summary>
    /// ProductSettingBizLogic のパラメータ
    /// </summary>
    public class ProductSettingBizProcess : BizProcessParm
    {
        /// <summary>ショッピングモード</summary>
        public bool IsShoppingMode { get; set; }

        /// <summary>商品情報を表示する</summary>
        public bool EnableProductInfo { get; set; }

        /// <summary>1行の商品数</summary>
        public string ProductColumnCount { get; set; }

        /// <summary>1ページの商品数</summary>
        public string ProductCountInPage { get; set; }
    }
}
