/*
 * Carries one string ID as a BizProcessParm; it is null until set, and nothing here checks it.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.ProductKinds
{
    public class DeleteProductKindsBizProcess : BizProcessParm
    {
        private string _ID;

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

    }
}
