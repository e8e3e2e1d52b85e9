/*
 * Lists the product kinds for one culture. The culture string goes to the select fetch, and each
 * row's ID and Name are copied into a result element. The elements keep the order in which the
 * fetch returns the rows.
 */
namespace PriteRex.Logic.ProductKinds
{
    using PriteRex.Dal.ProductKinds;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// カルチャーの商品種別を表示順に取得する
    /// </summary>
    public class DisplayProductKindsListBizLogic : BizLogic
    {
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DisplayProductKindsListDalProcess dp = new DisplayProductKindsListDalProcess();
            dp.Culture = ((DisplayProductKindsListBizProcess)param).Culture;

            DalSelectFetch fetch = new DisplayProductKindsListDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            DisplayProductKindsListBizResult result = new DisplayProductKindsListBizResult();
            // Only ID and Name are taken from each row, and the order of the fetch is kept
            // unchanged.
            foreach (DisplayProductKindsListDalResultElement kind in fetch.SelectExecuteLogic(dp))
            {
                result.DataList.Add(new DisplayProductKindsListBizResultElement() { ID = kind.ID, Name = kind.Name });
            }
            // Result is true even when the culture has no product kinds and the list is empty.
            result.Result = true;
            return result;
        }
    }
}
