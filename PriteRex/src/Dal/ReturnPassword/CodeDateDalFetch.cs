/*
 * Returns the latest codedate stored for a password reset code; max keeps the result to one value
 * even if the code was registered more than once.
 */
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReturnPassword
{
    /// <summary>
    /// コードが最後に登録された日時（なければ DBNull）
    /// </summary>
    public class CodeDateDalFetch : DalScalarFetch
    {
        #region 重写方法
        public override void SetScalarCommand(FetchProcessParam param)
        {
            ScalarCommand = "select max(codedate) from returnpassword where code = ?";
            Parameters = new object[] { ((CodeDateDalProcess)param).Code };
        }
        #endregion
    }
}
