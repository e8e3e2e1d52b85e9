/*
 * Carries an int group ID and a string group name as a BizProcessParm; GroupId reads 0 and
 * GroupName reads null until they are set.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.GroupInfo
{
    public class UpdateGroupBizProcess:BizProcessParm
    {
        private int _GroupId;
        private string _GroupName;

        public int GroupId
        {
            get { return _GroupId; }
            set { _GroupId = value; }
        }

        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }

    }
}
