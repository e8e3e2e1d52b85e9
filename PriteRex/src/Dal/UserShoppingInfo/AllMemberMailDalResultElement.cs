namespace PriteRex.Dal.UserShoppingInfo
{
    using SYLAREL.DataAccess;

    #region

    /// <summary>
    /// メールを受け取る会員の1行
    /// </summary>
    public class AllMemberMailDalResultElement : DalSelectResultElement
    {
        /// <summary>
        /// 会員のメールアドレスを取得または設定する。
        /// </summary>
        public string PcMail { get; set; }
    }

    #endregion
}
