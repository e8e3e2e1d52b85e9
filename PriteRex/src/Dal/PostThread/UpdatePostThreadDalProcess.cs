/*
 * Carries an int ID together with a title string and a content string as a FetchProcessParam, so a
 * data-access fetch can read all three values from one object.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    public class UpdatePostThreadDalProcess : FetchProcessParam
    {
        /// <summary>
        /// ID is an int, so it reads 0 when never set, while the title and content read null; every
        /// setter stores its value unchanged.
        /// </summary>
        private int _ID;
        private string _PostTitle;
        private string _PostContent;
        
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        public string PostTitle
        {
            get
            {
                return this._PostTitle;
            }
            set
            {
                this._PostTitle = value;
            }
        }

        public string PostContent
        {
            get
            {
                return this._PostContent;
            }
            set
            {
                this._PostContent = value;
            }
        }
    }
}
