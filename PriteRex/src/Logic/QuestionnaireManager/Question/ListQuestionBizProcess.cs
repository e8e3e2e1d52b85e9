/*
 * Business-layer input naming the questionnaire whose questions are listed.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;

namespace PriteRex.Logic.QuestionnaireManager.Question
{
    public class ListQuestionBizProcess : BizProcessParm
    {
        #region 构造函数
        public ListQuestionBizProcess()
        {
        }
        #endregion

        #region Public 属性

        /// <summary>
        /// The id is held as a string; any conversion happens wherever it is consumed.
        /// </summary>
        private string questionnaireID_;
        public string QuestionnaireID
        {
            get { return questionnaireID_; }
            set { questionnaireID_ = value; }
        }

        #endregion 
    }
}
