namespace PriteRex.Dal.UserShoppingInfo
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// 会員の詳細情報
    /// </summary>
    public class GetUserDetailsDalResultElement : DalSelectResultElement
    {
        /// <summary>氏名</summary>
        public string Simei { get; set; }

        /// <summary>フリガナ</summary>
        public string Furigana { get; set; }

        /// <summary>郵便番号</summary>
        public string ZipCode { get; set; }

        /// <summary>住所</summary>
        public string Address { get; set; }

        /// <summary>自宅の電話番号</summary>
        public string HomePhone { get; set; }

        /// <summary>携帯電話の番号</summary>
        public string Mobile { get; set; }

        /// <summary>FAX番号</summary>
        public string Fax { get; set; }

        /// <summary>PCのメールアドレス</summary>
        public string PCMail { get; set; }

        /// <summary>携帯のメールアドレス</summary>
        public string MobileMail { get; set; }

        /// <summary>会社名</summary>
        public string Company { get; set; }

        /// <summary>役職</summary>
        public string OfficialPosition { get; set; }

        /// <summary>登録名のタイプ（自宅=1、勤務先=2、ほかは記入した名前）</summary>
        public string LoginType { get; set; }

        /// <summary>秘密の質問の番号</summary>
        public string SecretQuestion { get; set; }

        /// <summary>秘密の質問の答え</summary>
        public string SecretAnswer { get; set; }
    }
}
