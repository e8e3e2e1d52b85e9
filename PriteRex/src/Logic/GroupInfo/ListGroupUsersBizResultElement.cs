/*
 * One user row: UserName as stored, and FriendlyName already decoded by ListGroupUsersBizLogic.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.GroupInfo
{
    /// <summary>
    /// ユーザ一覧の1行
    /// </summary>
    public class ListGroupUsersBizResultElement : BizResultElement
    {
        public string UserName { get; set; }

        public string FriendlyName { get; set; }
    }
}
