/*
 * Overwrites twelve profile columns for one user id, using the values in an
 * UpdateUserDetailsDalProcess.
 */
namespace PriteRex.Dal.UserShoppingInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 会員が編集できる詳細情報（氏名、フリガナ、性別、生年月日以外）を更新するDalFetch
    /// </summary>
    public class UpdateUserDetailsDalFetch : DalUdiFetch
    {
        /// <summary>
        /// 更新用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            UpdateUserDetailsDalProcess p = (UpdateUserDetailsDalProcess)param;
            // Every listed column is overwritten, so an empty or null property clears that field
            // instead of keeping it. Simei, Furigana, Sex and Birthday on the parameter are
            // ignored.
            UDICommand = "update usershoppinginfo set zipcode = ?, address = ?, homephone = ?, mobile = ?, fax = ?, pcmail = ?, mobilemail = ?, companyname = ?, officialposition = ?, logintype = ?, secretquestion = ?, secretanswer = ? where userid = ?";
            // UserID comes last to match the where placeholder. A user id with no row updates
            // nothing.
            Parameters = new object[] { p.ZipCode, p.Address, p.HomePhone, p.Mobile, p.Fax, p.PcMail, p.MobileMail, p.CompanyName, p.OfficialPosition, p.LoginType, p.SecretQuestion, p.SecretAnswer, p.UserID };
        }
    }
}
