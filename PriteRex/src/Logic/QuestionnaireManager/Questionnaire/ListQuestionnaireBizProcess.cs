/*
 * Business-layer input selecting which questionnaires to list, by their DataStatus.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;

namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    public class ListQuestionnaireBizProcess : BizProcessParm
    {
        #region 构造函数
        public ListQuestionnaireBizProcess()
        { 
        }
        #endregion
        
        #region Public 属性
        /// <summary>
        /// Left unset, it holds the DataStatus member whose value is 0.
        /// </summary>
        private DataStatus questionnaireStatus_;
        public DataStatus QuestionnaireStatus
        {
            get { return questionnaireStatus_; }
            set { questionnaireStatus_ = value; }
        }
        #endregion
    }
}
