/*
 * Carries one page of user rows plus TotalUserCount, which ListGroupUsersBizLogic fills from a
 * separate count query.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// グループのユーザ一覧の1ページと総数
    /// </summary>
    public class ListGroupUsersBizResult : BizResult
    {
        private readonly List<ListGroupUsersBizResultElement> dataList_ = new List<ListGroupUsersBizResultElement>();

        public List<ListGroupUsersBizResultElement> DataList
        {
            get { return dataList_; }
        }

        public int TotalUserCount { get; set; }
    }
}
