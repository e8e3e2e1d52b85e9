using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.NewsLetter.News
{
    /// <summary>
    /// Parameters for a news listing. TagID and SelectCount are ints, so both stay 0 if unset.
    /// PageIndex (from 1) and OnePageMaxItemsCount choose the page when SelectCount is 0.
    /// </summary>
    public class ListNewsBizProcess : BizProcessParm
    {
        private int _TagID;
        private int _SelectCount;

        public int TagID
        {
            get { return _TagID; }
            set { _TagID = value; }
        }

        public int SelectCount
        {
            get { return _SelectCount; }
            set { _SelectCount = value; }
        }
    }
}
