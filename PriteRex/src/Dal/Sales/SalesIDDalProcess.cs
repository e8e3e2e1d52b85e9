using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 注文番号だけのパラメータ
    /// </summary>
    public class SalesIDDalProcess : FetchProcessParam
    {
        /// <summary>注文番号</summary>
        public int SalesID { get; set; }
    }
}
