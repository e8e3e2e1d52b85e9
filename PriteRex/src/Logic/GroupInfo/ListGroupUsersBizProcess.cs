/*
 * Holds the group list that ListGroupUsersBizLogic sends to both its page query and its count
 * query.
 */
using System.Collections.Generic;
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// グループ一覧のユーザ一覧（PageIndex、OnePageMaxItemsCountでページ、0は全件）
    /// </summary>
    public class ListGroupUsersBizProcess : BizProcessParm
    {
        public List<string> GroupList { get; set; }
    }
}
