/*
 * Result of ListScheduleBizLogic. DataList is created with the object and has no setter, so it is
 * never null. GroupName is set only on the group path and stays null for a user's list.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Schedule
{
    /// <summary>
    /// ユーザまたはグループの7日間のスケジュール
    /// </summary>
    public class ListScheduleBizResult : BizResult
    {
        private readonly List<ListScheduleBizResultElement> dataList_ = new List<ListScheduleBizResultElement>();

        public List<ListScheduleBizResultElement> DataList
        {
            get { return dataList_; }
        }

        /// <summary>グループのスケジュールの場合のグループ名</summary>
        public string GroupName { get; set; }
    }
}
