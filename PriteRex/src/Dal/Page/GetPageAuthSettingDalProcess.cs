/*
 * Parameter object naming the page whose access settings are fetched.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Page
{
    public class GetPageAuthSettingDalProcess : FetchProcessParam
    {
        #region 构造函数
        public GetPageAuthSettingDalProcess()
        { }
        #endregion
        #region Public 属性

        /// <summary>
        /// An int id that defaults to 0 until set.
        /// </summary>
        private int pageId_;
        public int PageId
        {
            get { return pageId_; }
            set { pageId_ = value; }
        }
        #endregion
    }
}
