/*
 * Holds one row of a select result as a DalSelectResultElement: an int ID and click count, plus a
 * forum name and description as strings.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.BBS
{
    public class ListForumDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// The int fields read 0 and the strings read null until a setter runs, and no setter
        /// checks or converts its value.
        /// </summary>
        private int _ID;
        private string _ForumName;
        private int _ClickCount;
        private string _Description;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string ForumName
        {
            get { return _ForumName; }
            set { _ForumName = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public int ClickCount
        {
            get { return _ClickCount; }
            set { _ClickCount = value; }
        }
    }
}
