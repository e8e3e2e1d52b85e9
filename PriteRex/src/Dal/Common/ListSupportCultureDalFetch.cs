/*
 * Lists the cultures that have at least one pageinfo row, each code once and in sorted order, as
 * ListSupportCultureDalResultElement items.
 */
namespace PriteRex.Dal.Common
{
    #region
    using SYLAREL.Data;
    using SYLAREL.DataAccess;
    #endregion

    /// <summary>
    /// ページのあるカルチャーを取得する
    /// </summary>
    public class ListSupportCultureDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select distinct culture from pageinfo order by culture";
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            ListSupportCultureDalResult result = new ListSupportCultureDalResult();
            foreach (Row row in dataContainer.Rows)
            {
                ListSupportCultureDalResultElement element = new ListSupportCultureDalResultElement();
                // Column 0 is the only column selected, and its value is kept as text, so a code
                // such as "ja-JP" stays exactly as stored.
                element.Culture = row[0].ToString();
                result.Add(element);
            }
            return result;
        }
    }
}
