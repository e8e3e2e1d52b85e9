/*
 * Lists the id and name of every product kind for one culture and maps each row into a
 * DisplayProductKindsListDalResultElement, keeping both values as strings.
 */
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ProductKinds
{
    /// <summary>
    /// カルチャーの商品種別を表示順に取得する
    /// </summary>
    public class DisplayProductKindsListDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // Kinds that share a kindorder fall back to id order, so the listing order stays the
            // same between calls.
            SelectCommand = "select id, kindname from productkinds where culture = ? order by kindorder, id";
            Parameters = new object[] { ((DisplayProductKindsListDalProcess)param).Culture };
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                DisplayProductKindsListDalResultElement kind = new DisplayProductKindsListDalResultElement();
                kind.ID = row[0].ToString();
                kind.Name = row[1].ToString();
                result.Add(kind);
            }
            return result;
        }
    }
}
