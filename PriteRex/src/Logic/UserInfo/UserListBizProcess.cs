using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserInfo
{
    /// <summary>
    /// 用户一览的参数（PageIndex 从 1 开始, OnePageMaxItemsCount 是一页的件数）
    /// </summary>
    public class UserListBizProcess : BizProcessParm
    {
    }
}
