/*
 * Parameter object holding a news tag id for a count fetch.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.News
{
    public class GetNewsCountDalProcess : FetchProcessParam
    {
        #region 构造函数
        public GetNewsCountDalProcess()
        {
        }
        #endregion
        #region public 属性

        /// <summary>
        /// Stored as a string, unlike the int TagID in ListNewsDalProcess.
        /// </summary>
        private string tagID_;
        public string TagID
        {
            get { return tagID_; }
            set { tagID_ = value; }
        }
        #endregion
    }
}
