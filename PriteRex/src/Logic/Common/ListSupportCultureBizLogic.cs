/*
 * Reads the list of cultures from the DAL with no parameter and copies each culture string into a
 * ListSupportCultureBizResultElement, in the order the DAL returns them. The query joins the
 * caller's transaction when one is set.
 */
namespace PriteRex.Logic.Common
{
    using PriteRex.Dal.Common;
    using SYLAREL.BusinessLogic;
    using SYLAREL.DataAccess;

    /// <summary>
    /// ページのあるカルチャーの一覧を取得する（パラメータなし）
    /// </summary>
    public class ListSupportCultureBizLogic : BizLogic
    {
        /// <summary>
        /// Business logic
        /// </summary>
        protected override BizResult BusinessLogicExecute(BizProcessParm param)
        {
            DalSelectFetch fetch = new ListSupportCultureDalFetch();
            if (SylarelTransaction != null)
            {
                fetch.JoinTransaction(SylarelTransaction);
            }

            ListSupportCultureBizResult result = new ListSupportCultureBizResult();
            // The foreach casts each returned element to ListSupportCultureDalResultElement, so an
            // element of any other type throws InvalidCastException.
            foreach (ListSupportCultureDalResultElement culture in fetch.SelectExecuteLogic(null))
            {
                ListSupportCultureBizResultElement element = new ListSupportCultureBizResultElement();
                element.Culture = culture.Culture;
                result.DataList.Add(element);
            }
            result.Result = true;
            return result;
        }
    }
}
