/*
 * Carries one member's shopping-profile values and is shared by the insert and update fetches. The
 * update reads only a subset of these values.
 */
namespace PriteRex.Dal.UserShoppingInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// UpdateUserDetailsDalFetch、InsertUserDetailsDalFetch用のプロセスパラメータクラス
    /// </summary>
    public class UpdateUserDetailsDalProcess : FetchProcessParam
    {
        /// <summary>
        /// UserID is the key for both statements: it is the userid column in the insert and the
        /// where value in the update.
        /// </summary>
        public string UserID { get; set; }
        public string Simei { get; set; }
        public string Furigana { get; set; }
        /// <summary>
        /// Sex is an int and Birthday is a string, and only InsertUserDetailsDalFetch writes either
        /// of them.
        /// </summary>
        public int Sex { get; set; }
        public string Birthday { get; set; }
        public string ZipCode { get; set; }
        public string Address { get; set; }
        public string HomePhone { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string PcMail { get; set; }
        public string MobileMail { get; set; }
        public string CompanyName { get; set; }
        public string OfficialPosition { get; set; }
        public string LoginType { get; set; }
        /// <summary>
        /// SecretQuestion is an int here, but GetUserDetailsDalFetch reads it back as a string.
        /// </summary>
        public int SecretQuestion { get; set; }
        public string SecretAnswer { get; set; }
    }
}
