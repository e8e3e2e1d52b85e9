/*
 * Holds one string ID as a FetchProcessParam; the ID is null until set and is never checked.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.BBS
{
    public class DeleteForumDalProcess : FetchProcessParam
    {
        private string _ID;

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
    }
}
