namespace PriteRex.Dal.UserInfo
{
    using System;

    using SYLAREL.DataAccess;

    /// <summary>
    /// 通常状態のユーザを登録するDalFetch
    /// </summary>
    public class InsertUserDalFetch : DalUdiFetch
    {
        /// <summary>
        /// SQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            InsertUserDalProcess process = (InsertUserDalProcess)param;
            UDICommand = "insert into userinfo (username, password, friendlyname, usergroup, status, lastchangepassworddate) values (?, ?, ?, ?, ?, ?)";
            Parameters = new object[] { process.UserName, process.Password, process.FriendlyName, process.UserGroup, DataStatus.Normal.ToString(), DateTime.Now };
        }
    }
}
