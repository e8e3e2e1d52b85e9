/*
 * Reads every tag in ascending id order, with no filter and no parameter, and maps each row to a
 * ListTagsDalResultElement that holds the id and the name as text.
 */
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.NewsTags
{
    /// <summary>
    /// タグの一覧（ID順）
    /// </summary>
    public class ListTagsDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select id, tagname from newstags order by id";
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                ListTagsDalResultElement tag = new ListTagsDalResultElement();
                // Index 0 is the id and index 1 is tagname, as in the select list; both become
                // strings, so a numeric id comes back as text.
                tag.TagID = row[0].ToString();
                tag.TagName = row[1].ToString();
                result.Add(tag);
            }
            return result;
        }
    }
}
