/*
 * Deletes every returnpassword row holding the given code, so a code registered several times is
 * removed in one call.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReturnPassword
{
    /// <summary>
    /// 使ったコードを削除する
    /// </summary>
    public class DeleteCodeDalFetch : DalUdiFetch
    {
        #region 重写方法
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "delete from returnpassword where code = ?";
            Parameters = new object[] { ((DeleteCodeDalProcess)param).Code };
        }
        #endregion
    }
}
