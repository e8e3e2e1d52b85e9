/*
 * One item's ID and Name, copied from a ReservationItemListDalResultElement row; no other setting
 * is carried.
 */
namespace PriteRex.Logic.ReservationItem
{
    using SYLAREL.BusinessLogic;

    /// <summary>
    /// ReservationItemListBizLogic の一件
    /// </summary>
    public class ReservationItemListBizResultElement : BizResultElement
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
