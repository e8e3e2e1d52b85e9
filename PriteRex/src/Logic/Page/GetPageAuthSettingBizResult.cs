/*
 * Result holder whose only content is the list of group elements filled by
 * GetPageAuthSettingBizLogic.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Page
{
    /// <summary>
    /// ページを閲覧できるグループ
    /// </summary>
    public class GetPageAuthSettingBizResult : BizResult
    {
        /// <summary>
        /// The list is created once and has no setter, so callers add to this same instance.
        /// </summary>
        private readonly List<GetPageAuthSettingBizResultElement> dataList_ = new List<GetPageAuthSettingBizResultElement>();

        /// <summary>グループ（ID順）</summary>
        public List<GetPageAuthSettingBizResultElement> DataList
        {
            get { return dataList_; }
        }
    }
}
