/*
 * Business-layer input naming the session whose questionnaire responses are deleted.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.QuestionnaireManager.Response
{
    public class DeleteSessionResponseBizProcess : BizProcessParm
    {
        #region 构造函数
        public DeleteSessionResponseBizProcess()
        {
        }
        #endregion

        #region Public 属性

        /// <summary>
        /// Null until set.
        /// </summary>
        private string sessionID_;
        public string SessionID
        {
            get { return sessionID_; }
            set { sessionID_ = value; }
        }
        #endregion 
    }
}
