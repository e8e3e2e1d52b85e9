/*
 * Collects the PC mail addresses of members whose user account is Normal and whose address is not
 * empty. Each address becomes one result element.
 */
namespace PriteRex.Dal.UserShoppingInfo
{
    using SYLAREL.Data;
    using SYLAREL.DataAccess;

    /// <summary>
    /// メールアドレスのある通常状態の会員のアドレスを取得するDalFetch(パラメータなし)
    /// </summary>
    public class AllMemberMailDalFetch : DalSelectFetch
    {
        /// <summary>
        /// アドレス一覧取得用のSQLを作成する
        /// </summary>
        /// <param name="param">Daoプロセスパラメータ値</param>
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // The inner join matches usershoppinginfo.userid against userinfo.username and drops
            // shopping rows that have no user row. In SQL a NULL pcmail also fails the <> '' test,
            // so those rows are excluded too.
            SelectCommand = "select usershoppinginfo.pcmail from usershoppinginfo inner join userinfo on userinfo.username = usershoppinginfo.userid where userinfo.status = ? and usershoppinginfo.pcmail <> ''";
            Parameters = new object[] { DataStatus.Normal.ToString() };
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
                AllMemberMailDalResultElement member = new AllMemberMailDalResultElement();
                // Duplicates are kept: two members who share an address produce two elements.
                member.PcMail = row[0].ToString();
                result.Add(member);
            }
            return result;
        }
    }
}
