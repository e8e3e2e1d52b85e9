/*
 * Result types for listing group users. Each element holds one user's name and friendly name, and
 * the result type adds nothing beyond its DalSelectResult base.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.GroupInfo
{
    public class ListGroupUsersDalResultElement : DalSelectResultElement
    {
        #region public 属性

        private string userName_;
        public string UserName
        {
            get { return userName_ ; }
            set { userName_ = value ; }
        }

        private string friendlyName_;
        public string FriendlyName
        {
            get { return friendlyName_; }
            set { friendlyName_ = value; }
        }
        #endregion
    }

    /// <summary>
    /// Declares no members, so elements are held only through what DalSelectResult provides.
    /// </summary>
    public class ListGroupUsersDalResult : DalSelectResult
    {
        #region 构造函数
        public ListGroupUsersDalResult()
        { }
        #endregion

    }
}
