/*
 * Carries the culture rows in a readonly list created with the result, so DataList is never null
 * and callers add to it rather than replace it.
 */
namespace PriteRex.Logic.Common
{
    using System.Collections.Generic;
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ページのあるカルチャーの一覧
    /// </summary>
    public class ListSupportCultureBizResult : BizResult
    {
        private readonly List<ListSupportCultureBizResultElement> dataList_ = new List<ListSupportCultureBizResultElement>();

        /// <summary>カルチャー</summary>
        public List<ListSupportCultureBizResultElement> DataList
        {
            get { return dataList_; }
        }
    }
}
