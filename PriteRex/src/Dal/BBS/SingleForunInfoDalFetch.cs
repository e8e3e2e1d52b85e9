/*
 * Reads one forum's name by id: the id comes from a SingleForunInfoDalProcess, and the name comes
 * back in a SingleForunInfoDalResult.
 */
using SYLAREL.DataAccess;
using SYLAREL.Data;

namespace PriteRex.Dal.BBS
{
    public class SingleForunInfoDalFetch : DalSelectFetch
    {
        #region 构造函数
        public SingleForunInfoDalFetch()
        { }
        #endregion
        #region 重写方法

        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // The param must really be a SingleForunInfoDalProcess, or the cast throws
            // InvalidCastException.
            SelectCommand = "select forumname from forum where id = " + ((SingleForunInfoDalProcess)param).ID + ";";
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            SingleForunInfoDalResult dr = new SingleForunInfoDalResult();
            // Only the first row is read. With no rows, ForumName is left at its default.
            foreach (Row row in dataContainer.Rows)
            {
                dr.ForumName = row[0].ToString();
                break;
            }
            return dr;
        }
        #endregion
    }
}
