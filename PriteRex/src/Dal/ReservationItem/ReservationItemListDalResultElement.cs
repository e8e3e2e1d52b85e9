/*
 * One entry of the item list: the id and name of a reservation item, both as text.
 */
namespace PriteRex.Dal.ReservationItem
{
    using SYLAREL.DataAccess;

    /// <summary>
    /// ReservationItemListDalFetch の結果
    /// </summary>
    public class ReservationItemListDalResultElement : DalSelectResultElement
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
