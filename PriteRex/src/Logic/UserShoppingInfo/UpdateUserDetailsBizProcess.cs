/*
 * Carries one member's details into UpdateUserDetailsBizLogic, which copies each property into the
 * DAL parameters. No property has a default, so unset strings reach the DAL as null.
 */
using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserShoppingInfo
{
    /// <summary>
    /// 会员的详细信息（UserID 为用户名；Sex: 男性=1、女性=2；LoginType: 自宅=1、勤務先=2、或记入的名字）
    /// </summary>
    public class UpdateUserDetailsBizProcess : BizProcessParm
    {
        #region public 属性
        public string UserID { get; set; }
        public string Simei { get; set; }
        public string Furigana { get; set; }
        /// <summary>
        /// Left unset, this is 0, which matches neither 1 nor 2.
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
        /// This is an int here, while GetUserDetailsBizResult returns it as a string.
        /// </summary>
        public int SecretQuestion { get; set; }
        public string SecretAnswer { get; set; }
        #endregion
    }
}
