using SYLAREL.BusinessLogic;

namespace PriteRex.Logic.UserShoppingInfo
{
    /// <summary>
    /// 会员的详细信息（没有时每项为空字符串，Result 为 false）
    /// </summary>
    public class GetUserDetailsBizResult : BizResult
    {
        #region public 属性

        /// <summary>氏名</summary>
        public string Simei { get; set; } = string.Empty;

        /// <summary>フリガナ</summary>
        public string Furigana { get; set; } = string.Empty;

        /// <summary>郵便番号</summary>
        public string ZipCode { get; set; } = string.Empty;

        /// <summary>住所</summary>
        public string Address { get; set; } = string.Empty;

        /// <summary>自宅の電話番号</summary>
        public string HomePhone { get; set; } = string.Empty;

        /// <summary>携帯電話の番号</summary>
        public string Mobile { get; set; } = string.Empty;

        /// <summary>FAX番号</summary>
        public string Fax { get; set; } = string.Empty;

        /// <summary>PCのメールアドレス（会員へのメールの宛先）</summary>
        public string PCMail { get; set; } = string.Empty;

        /// <summary>携帯のメールアドレス</summary>
        public string MobileMail { get; set; } = string.Empty;

        /// <summary>会社名</summary>
        public string Company { get; set; } = string.Empty;

        /// <summary>役職</summary>
        public string OfficialPosition { get; set; } = string.Empty;

        /// <summary>登録名のタイプ（自宅=1、勤務先=2、ほかは記入した名前）</summary>
        public string LoginType { get; set; } = string.Empty;

        /// <summary>秘密の質問の番号</summary>
        public string SecretQuestion { get; set; } = string.Empty;

        /// <summary>秘密の質問の答え</summary>
        public string SecretAnswer { get; set; } = string.Empty;

        #endregion
    }
}
