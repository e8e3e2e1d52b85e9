/*
 * Reads one product kind by id into a GetProductKindsDetailsDalResultElement. SetSelectCommand
 * takes the id from a ProductKindsIDDalProcess, and SelectResultProcessing copies the five columns
 * by position, all as strings.
 */
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.ProductKinds
{
    /// <summary>
    /// 一つの商品種別を取得する
    /// </summary>
    public class GetProductKindsDetailsDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            // The id is not selected, so the caller must keep it, and an id with no row gives an
            // empty result.
            SelectCommand = "select kindname, details, kindorder, metakeyword, linkimage from productkinds where id = ?";
            Parameters = new object[] { ((ProductKindsIDDalProcess)param).ID };
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                GetProductKindsDetailsDalResultElement kind = new GetProductKindsDetailsDalResultElement();
                kind.Name = row[0].ToString();
                kind.Details = row[1].ToString();
                // kindorder is kept as text, matching the string KindOrder that the insert and
                // update commands write.
                kind.KindOrder = row[2].ToString();
                kind.MetaKeyword = row[3].ToString();
                kind.LinkImage = row[4].ToString();
                result.Add(kind);
            }
            return result;
        }
    }
}
