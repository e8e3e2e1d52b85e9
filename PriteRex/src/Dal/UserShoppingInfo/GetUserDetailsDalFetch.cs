/*
 * Reads a member's shopping profile by user id and copies every column, as text, into a
 * GetUserDetailsDalResultElement. The select lists fourteen columns and SelectResultProcessing
 * maps them by position, so the two must change together. Sex and birthday are written by
 * InsertUserDetailsDalFetch but are not read here.
 */
namespace PriteRex.Dal.UserShoppingInfo
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// 会員の詳細情報を取得するDalFetch
    /// </summary>
    public class GetUserDetailsDalFetch : DalSelectFetch
    {
        /// <summary>
        /// 詳細情報取得用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // There is no status filter and no join with userinfo, so details come back for any
            // userid present. An unknown id gives an empty result.
            SelectCommand = "select simei, furigana, zipcode, address, homephone, mobile, fax, pcmail, mobilemail, companyname, officialposition, logintype, secretquestion, secretanswer from usershoppinginfo where userid = ?";
            Parameters = new object[] { ((GetUserDetailsDalProcess)param).UserID };
        }

        /// <summary>
        /// 取得結果を処理して取得結果格納値に返却するメソッド（NULLは空文字列）
        /// </summary>
        /// <param name="dataContainer">DataContainer</param>
        /// <returns>取得結果格納値</returns>
        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            // Each row yields one element, so duplicate rows for the same userid would give
            // several elements.
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                GetUserDetailsDalResultElement user = new GetUserDetailsDalResultElement();
                user.Simei = row[0].ToString();
                user.Furigana = row[1].ToString();
                user.ZipCode = row[2].ToString();
                user.Address = row[3].ToString();
                user.HomePhone = row[4].ToString();
                user.Mobile = row[5].ToString();
                user.Fax = row[6].ToString();
                user.PCMail = row[7].ToString();
                user.MobileMail = row[8].ToString();
                // The companyname column fills the Company property, and the pcmail column fills
                // PCMail.
                user.Company = row[9].ToString();
                user.OfficialPosition = row[10].ToString();
                user.LoginType = row[11].ToString();
                // The parameter class holds SecretQuestion as an int, but it comes back here as
                // text; for example, 3 is read as "3".
                user.SecretQuestion = row[12].ToString();
                user.SecretAnswer = row[13].ToString();
                result.Add(user);
            }
            return result;
        }
    }
}
