/*
 * Adds one to the click count of the thread whose id is the ThreadId of the OneThreadDalProcess
 * passed in, and an id that matches no row changes nothing.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.PostThread
{
    /// <summary>
    /// スレッドの閲覧回数を1つ増やす（パラメータは OneThreadDalProcess）
    /// </summary>
    public class ThreadClickCountDalFetch : DalUdiFetch
    {
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "update postthread set clickcount = clickcount + 1 where id = ?";
            Parameters = new object[] { ((OneThreadDalProcess)param).ThreadId };
        }
    }
}
