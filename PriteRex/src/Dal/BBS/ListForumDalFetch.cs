/*
 * Reads every forum as id, name and description, ordered by id. Each row becomes a
 * ListForumDalResultElement inside a plain DalSelectResult, so callers cast the elements back.
 */
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.BBS
{
    /// <summary>
    /// フォーラムの一覧を取得する（作成順）
    /// </summary>
    public class ListForumDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select id, forumname, description from forum order by id";
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                ListForumDalResultElement forum = new ListForumDalResultElement();
                // Columns are read by position, so the select order of id, forumname and
                // description must stay in step with these indexes.
                forum.ID = System.Convert.ToInt32(row[0]);
                forum.ForumName = row[1].ToString();
                forum.Description = row[2].ToString();
                result.Add(forum);
            }
            return result;
        }
    }
}
