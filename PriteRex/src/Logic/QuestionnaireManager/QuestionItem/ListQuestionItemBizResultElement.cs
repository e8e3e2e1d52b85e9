/*
 * Holds one question item for a business-layer result: its ID, its contents and its order.
 */
using PriteRex.Dal.QuestionnaireManager.QuestionItem;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;

namespace PriteRex.Logic.QuestionnaireManager.QuestionItem
{
    public class ListQuestionItemBizResultElement : BizResultElement
    {
        private string _ItemContents;
        /// <summary>
        /// The order and the ID are strings, not numbers, and every field is null until set;
        /// nothing here parses or checks them.
        /// </summary>
        private string _ItemOrder;
        private string _ID;

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string ItemContents
        {
            get { return _ItemContents; }
            set { _ItemContents = value; }
        }

        public string ItemOrder
        {
            get { return _ItemOrder; }
            set { _ItemOrder = value; }
        }

    }
}
