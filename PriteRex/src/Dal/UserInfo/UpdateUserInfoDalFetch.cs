/*
 * Updates a user's friendly name and group. It chooses between two statements depending on whether
 * a new password is supplied.
 */
namespace PriteRex.Dal.UserInfo
{
    using System;

    using SYLAREL.DataAccess;

    /// <summary>
    /// ユーザのニックネームとグループ(とパスワード)を更新するDalFetch
    /// </summary>
    public class UpdateUserInfoDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateUserInfoDalProcess process = (UpdateUserInfoDalProcess)param;
            // Only null skips the password change. An empty string takes the other branch and is
            // written as the password.
            if (process.Password == null)
            {
                // This branch leaves both password and lastchangepassworddate untouched.
                UDICommand = "update userinfo set friendlyname = ?, usergroup = ? where username = ?";
                Parameters = new object[] { process.FriendlyName, process.UserGroup, process.UserName };
            }
            else
            {
                // Setting a password here also stamps lastchangepassworddate with the local time,
                // as RechangePasswordDalFetch does. Neither branch filters on status.
                UDICommand = "update userinfo set friendlyname = ?, usergroup = ?, password = ?, lastchangepassworddate = ? where username = ?";
                Parameters = new object[] { process.FriendlyName, process.UserGroup, process.Password, DateTime.Now, process.UserName };
            }
        }
    }
}
