/*
 * Business-layer result carrying one post's id, user name, title and content, alongside the Result
 * flag from BizResult.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.PostThread
{
    public class SingleThreadBizResult : BizResult
    {
        #region 构造函数
        public SingleThreadBizResult()
        { }
        #endregion
        #region public 属性

        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        private int id_;
        public int ID
        {
            get { return id_; }
            set { id_ = value; }
        }

        /// <summary>
        /// Null until set.
        /// </summary>
        private string userName_;
        public string UserName
        {
            get { return userName_; }
            set { userName_ = value; }
        }

        /// <summary>
        /// Null until set.
        /// </summary>
        private string postTitle_;
        public string PostTitle
        {
            get { return postTitle_; }
            set { postTitle_ = value; }
        }

        /// <summary>
        /// Null until set.
        /// </summary>
        private string postContent_;
        public string PostContent
        {
            get { return postContent_; }
            set { postContent_ = value; }
        }
        #endregion
    }
}
