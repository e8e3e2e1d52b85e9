/*
 * Carries one string KindsID as a FetchProcessParam; it stays null until set.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Products
{
    public class GetProductCountDalProcess : FetchProcessParam
    {
        private string _KindsID;

        public string KindsID
        {
            get { return _KindsID; }
            set { _KindsID = value; }
        }
    }
}
