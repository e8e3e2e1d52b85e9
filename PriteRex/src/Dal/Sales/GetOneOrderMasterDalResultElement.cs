using System;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.Sales
{
    /// <summary>
    /// 一つの注文
    /// </summary>
    public class GetOneOrderMasterDalResultElement : DalSelectResultElement
    {
        /// <summary>会員ID</summary>
        public string UserID { get; set; }

        /// <summary>郵便番号</summary>
        public string Zipcode { get; set; }

        /// <summary>届け先</summary>
        public string Address { get; set; }

        /// <summary>希望到着時間帯</summary>
        public string ArrivalTime { get; set; }

        /// <summary>備考</summary>
        public string Remarks { get; set; }

        /// <summary>合計金額</summary>
        public string MonetaryAmount { get; set; }

        /// <summary>注文日時</summary>
        public DateTime PurchaseDate { get; set; }
    }
}
