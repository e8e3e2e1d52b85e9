using System;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 注文一覧の一行
    /// </summary>
    public class ListOrdersDalResultElement : DalSelectResultElement
    {
        /// <summary>注文番号</summary>
        public int SalesID { get; set; }

        /// <summary>会員ID</summary>
        public string UserID { get; set; }

        /// <summary>注文日時</summary>
        public DateTime PurchaseDate { get; set; }

        /// <summary>合計金額</summary>
        public string MonetaryAmount { get; set; }

        /// <summary>状態</summary>
        public string Status { get; set; }
    }
}
