/*
 * Business-layer input giving the culture for which the top page is looked up.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.Page
{
    public class GetTopPageBizProcess : BizProcessParm
    {
        #region 构造函数
        public GetTopPageBizProcess()
        { }
        #endregion
        #region public 属性

        /// <summary>
        /// A culture name string, null until set.
        /// </summary>
        private string culture_;
        public string Culture
        {
            get { return culture_; }
            set { culture_ = value; }
        }
        #endregion
    }
}
