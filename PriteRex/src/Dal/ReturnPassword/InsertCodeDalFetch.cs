/*
 * Stores a password reset code with the current time as codedate, the value CodeDateDalFetch later
 * reads back as the latest time.
 */
using System;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ReturnPassword
{
    /// <summary>
    /// パスワード再発行のコードを今の日時で登録する
    /// </summary>
    public class InsertCodeDalFetch : DalUdiFetch
    {
        #region 重写方法
        public override void SetUDICommand(FetchProcessParam param)
        {
            UDICommand = "insert into returnpassword (code, codedate) values (?, ?)";
            // DateTime.Now is local time, so comparisons against codedate must also use local
            // time.
            Parameters = new object[] { ((InsertCodeDalProcess)param).Code, DateTime.Now };
        }
        #endregion
    }
}
