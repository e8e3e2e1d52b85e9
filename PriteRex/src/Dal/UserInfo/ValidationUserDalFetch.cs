/*
 * Checks a user name and password against Normal-status users and returns each match's group,
 * friendly name and password change time. SetSelectCommand builds the query.
 * SelectResultProcessing then turns every returned row into a ValidationUserDalResultElement by
 * reading columns by index. SingleUserInfoDalFetch inherits that reader with its own query.
 */
namespace PriteRex.Dal.UserInfo
{
    using System;

    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// ユーザ名とパスワードで通常状態のユーザを取得するDalFetch
    /// </summary>
    public class ValidationUserDalFetch : DalSelectFetch
    {
        /// <summary>
        /// ユーザ取得用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            ValidationUserDalProcess process = (ValidationUserDalProcess)param;
            // The password is compared exactly as stored, so the caller must pass it in the same
            // hashed form. When no row matches, the loop below adds nothing and the result is
            // empty.
            SelectCommand = "select usergroup, friendlyname, lastchangepassworddate from userinfo where username = ? and password = ? and status = ?";
            Parameters = new object[] { process.UserName, process.Password, DataStatus.Normal.ToString() };
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                ValidationUserDalResultElement user = new ValidationUserDalResultElement();
                // Indexes 0, 1 and 2 follow the select list. Reordering the columns breaks this
                // mapping for this class and for SingleUserInfoDalFetch.
                user.UserGroup = row[0].ToString();
                user.FriendlyName = row[1].ToString();
                // The date is turned into its string form and then parsed back with
                // Convert.ToDateTime, which uses the current culture.
                user.LastChangePasswordDate = Convert.ToDateTime(row[2].ToString());
                result.Add(user);
            }
            return result;
        }
    }
}
