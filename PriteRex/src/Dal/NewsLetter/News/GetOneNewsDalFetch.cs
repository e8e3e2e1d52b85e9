/*
 * Reads the title, content, registration time and tag id of the newsletter row with the given id,
 * and wraps each matching row as a GetOneNewsDalResultElement. The result holds one element per
 * matching row, so an unknown id gives an empty result.
 */
using SYLAREL.Data;
using SYLAREL.DataAccess;

namespace PriteRex.Dal.NewsLetter.News
{
    /// <summary>
    /// IDのニュースを取得する
    /// </summary>
    public class GetOneNewsDalFetch : DalSelectFetch
    {
        protected override void SetSelectCommand(FetchProcessParam param)
        {
            SelectCommand = "select newstitle, newscontent, reg_datetime, newstagid from newsletter where id = ?";
            Parameters = new object[] { ((GetOneNewsDalProcess)param).NewsID };
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            DalSelectResult result = new DalSelectResult();
            foreach (Row row in dataContainer.Rows)
            {
                GetOneNewsDalResultElement news = new GetOneNewsDalResultElement();
                // The column indexes follow the order of the select list, and every value, the
                // date included, is turned into text with ToString.
                news.NewsTitle = row[0].ToString();
                news.NewsContent = row[1].ToString();
                news.RegDatetime = row[2].ToString();
                news.NewsTagId = row[3].ToString();
                result.Add(news);
            }
            return result;
        }
    }
}
