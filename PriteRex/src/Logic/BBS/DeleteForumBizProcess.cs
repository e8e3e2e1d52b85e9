/*
 * Business-layer input naming the forum to delete.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;

namespace PriteRex.Logic.BBS
{
    public class DeleteForumBizProcess : BizProcessParm
    {
        #region 构造函数
        public DeleteForumBizProcess()
        { }
        #endregion

        #region Public 属性

        /// <summary>
        /// The id travels as a string; any conversion happens wherever it is consumed.
        /// </summary>
        private string id_;
        public string ID
        {
            get { return id_; }
            set { id_ = value; }
        }
        #endregion
    }
}
