/*
 * Parameter type that adds no fields of its own to FetchProcessParam.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.BBS
{
    public class ListForumDalProcess : FetchProcessParam
    {
        #region 构造函数

        public ListForumDalProcess()
        { }

        #endregion
    }
}
