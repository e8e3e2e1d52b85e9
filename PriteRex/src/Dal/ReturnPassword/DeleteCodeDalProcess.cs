/*
 * Parameter object carrying the code string that a delete fetch removes.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReturnPassword
{
    public class DeleteCodeDalProcess : FetchProcessParam
    {
        #region 构造函数
        public DeleteCodeDalProcess()
        { }
        #endregion
        #region public 属性

        /// <summary>
        /// Null until set; the fetch that reads it is not part of this type.
        /// </summary>
        private string code_;

        public string Code
        {
            get { return code_; }
            set { code_ = value; }
        }
        #endregion
    }
}
