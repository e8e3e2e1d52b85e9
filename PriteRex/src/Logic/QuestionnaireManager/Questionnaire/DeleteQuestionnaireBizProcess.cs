/*
 * Business-layer input naming the questionnaire to delete.
 */
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;

namespace PriteRex.Logic.QuestionnaireManager.Questionnaire
{
    public class DeleteQuestionnaireBizProcess : BizProcessParm
    {
        #region 构造函数
        public DeleteQuestionnaireBizProcess()
        { }
        #endregion

        #region Public 属性

        /// <summary>
        /// Null until set, and kept as a string; any conversion is left to the consumer.
        /// </summary>
        private string id_;

        /// <summary>
        /// ID编号
        /// </summary>
        public string ID
        {
            get { return id_; }
            set { id_ = value; }
        }
        #endregion  
    }
}
