/*
 * Inserts a complete shopping-profile row for a member. It uses UpdateUserDetailsDalProcess, the
 * same parameter class the update uses.
 */
namespace PriteRex.Dal.UserShoppingInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 会員の詳細情報をすべて登録するDalFetch
    /// </summary>
    public class InsertUserDetailsDalFetch : DalUdiFetch
    {
        /// <summary>
        /// 登録用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        public override void SetUDICommand(FetchProcessParam param)
        {
            // The cast requires UpdateUserDetailsDalProcess, because there is no separate insert
            // parameter class.
            UpdateUserDetailsDalProcess p = (UpdateUserDetailsDalProcess)param;
            // There are seventeen columns and seventeen placeholders. Unlike the update, this also
            // writes simei, furigana, sex and birthday.
            UDICommand = "insert into usershoppinginfo (userid, simei, furigana, sex, birthday, zipcode, address, homephone, mobile, fax, pcmail, mobilemail, companyname, officialposition, logintype, secretquestion, secretanswer) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            // Values must follow the column order, so adding a column means changing the column
            // list, the placeholders and this array together.
            Parameters = new object[] { p.UserID, p.Simei, p.Furigana, p.Sex, p.Birthday, p.ZipCode, p.Address, p.HomePhone, p.Mobile, p.Fax, p.PcMail, p.MobileMail, p.CompanyName, p.OfficialPosition, p.LoginType, p.SecretQuestion, p.SecretAnswer };
        }
    }
}
