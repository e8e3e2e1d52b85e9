/*
 * Parameter object carrying the code string that an insert fetch stores.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReturnPassword
{
    public class InsertCodeDalProcess : FetchProcessParam
    {
        #region 构造函数
        public InsertCodeDalProcess()
        { }
        #endregion

        #region public 属性

        /// <summary>
        /// Null until set; this type does no generation or validation.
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
