/*
 * Holds the result of a product list query: the elements of the current page plus
 * TotalProductCount for paging. The list starts empty, so callers can add to it without a null
 * check; the setter can replace it with any list, null included.
 */
namespace PriteRex.Logic.Products
{
    using System.Collections.Generic;

    using SYLAREL.BusinessLogic;
 
    #region

    #endregion

    /// <summary>
    /// DisplayProductListBizLogic用のビジネスロジック結果格納値クラス
    /// </summary>
    public class DisplayProductListBizResult : BizResult
    {
        /// <summary>
        /// ビジネスロジック結果詳細格納値リスト
        /// </summary>
        public List<BizResultElement> DataList
        {
            get
            {
                return this.dataList_;
            }

            set
            {
                this.dataList_ = value;
            }
        }

        /// <summary>
        /// Backing field, initialised here so DataList is never null unless a caller assigns null.
        /// </summary>
        private List<BizResultElement> dataList_ = new List<BizResultElement>();

        /// <summary>
        /// 合計数を取得または設定する。
        /// </summary>
        public int TotalProductCount { get; set; }
    }
}
