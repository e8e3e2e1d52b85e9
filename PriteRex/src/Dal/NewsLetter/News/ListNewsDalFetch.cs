/*
 * Builds and maps a newest-first query over available newsletter rows joined to their tag. A
 * nonzero SelectCount simply takes that many of the newest rows. Otherwise one page is returned:
 * rows from earlier pages are excluded by a nested TOP subquery that applies the same status, tag
 * filter and ordering. A TagID of 0 means no tag filter. Each row becomes a
 * ListNewsDalResultElement.
 */
using System;
using SYLAREL.DataAccess;
using SYLAREL.Core;
using SYLAREL.Data;

namespace PriteRex.Dal.NewsLetter.News
{
    public class ListNewsDalFetch : DalSelectFetch
    {
        #region 构造函数
        public ListNewsDalFetch()
        {
        }
        #endregion
        #region 重写方法

        protected override void SetSelectCommand(FetchProcessParam param)
        {
            string full = "select ";
            // A nonzero SelectCount takes priority, and PageIndex is then ignored.
            if (((ListNewsDalProcess)param).SelectCount != 0)
            {
                full += " top "+((ListNewsDalProcess)param).SelectCount;
            }
            else
            {
                // In page mode the outer TOP is the page size.
                full +="top "+ ((ListNewsDalProcess)param).OnePageMaxItemsCount;
            }
            full +=@"
    newsletter.id ,
    newstitle, 
    newscontent, 
    reg_datetime, 
    newstags.tagname,
    click
from newsletter inner join newstags on newstags.id = newsletter.newstagid ";

            full += " where newsletter.status = '" + DataStatus.Available.ToString()+"'";
            // With TagID 0 the tag condition is left out, so all tags are listed.
            if (((ListNewsDalProcess)param).TagID != 0)
                full += " and newsletter.newstagid = " + ((ListNewsDalProcess)param).TagID;
            // Page 1 needs no exclusion. For PageIndex 3 with OnePageMaxItemsCount 10, the
            // subquery takes the top 20 ids, so the outer top 10 gives rows 21 to 30.
            if (((ListNewsDalProcess)param).SelectCount == 0 && ((ListNewsDalProcess)param).PageIndex != 1)
            {

                full += " and newsletter.id not in (select top " + (((ListNewsDalProcess)param).PageIndex - 1) * ((ListNewsDalProcess)param).OnePageMaxItemsCount + " newsletter.id from newsletter where newsletter.status = '"+DataStatus.Available.ToString()+"'";
                if (((ListNewsDalProcess)param).TagID != 0)
                    full+= " and newsletter.newstagid = "+((ListNewsDalProcess)param).TagID;
                // The subquery must filter and order exactly like the outer query, or the excluded
                // ids would not be the earlier pages.
                full += " order by newsletter.reg_datetime desc)";
            }
            full += " order by newsletter.reg_datetime  desc;";

            SelectCommand = full;
        }

        protected override DalSelectResult SelectResultProcessing(DalDataContainer dataContainer)
        {
            ListNewsDalResult dr = new ListNewsDalResult();
            foreach (Row row in dataContainer.Rows)
            {
                ListNewsDalResultElement e = new ListNewsDalResultElement();
                e.NewsID = row[0].ToString();
                e.NewsTitle = row[1].ToString();
                e.NewsContent = row[2].ToString();
                e.RegDatetime = row[3].ToString();
                // The tag name is kept on the result rather than on the element, and each row
                // overwrites it, so the result holds the last row's tag.
                dr.TagName = row[4].ToString();
                // An empty or null click value counts as 0.
                e.ClickCounter = string.IsNullOrEmpty(row[5].ToString()) ? 0 : Convert.ToInt32(row[5].ToString());

                dr.Add(e);
            }
            return dr;
        }
        #endregion
    }
}
