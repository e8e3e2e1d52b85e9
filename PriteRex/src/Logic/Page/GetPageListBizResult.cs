/*
 * Result holder carrying the page elements filled by GetPageListBizLogic.
 */
namespace PriteRex.Logic.Page
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// カルチャーのページの一覧
    /// </summary>
    public class GetPageListBizResult : BizResult
    {
        /// <summary>
        /// The list is created once with no setter, so callers always add to this instance.
        /// </summary>
        private readonly List<GetPageListBizResultElement> dataList_ = new List<GetPageListBizResultElement>();

        /// <summary>ページ（表示順）</summary>
        public List<GetPageListBizResultElement> DataList
        {
            get { return dataList_; }
        }
    }
}
