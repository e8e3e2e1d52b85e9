/*
 * Builds the public forum list. Page_Init picks the forum middle template, and Page_Load fetches
 * forums of type Forum. When any exist, it adds a heading, a two-column table of linked names and
 * descriptions, and a link to the admin forum editor. Forums whose Moderator value is 1 also get
 * an edit link in their row.
 */
using System;
using System.Web.UI;
using SYLAREL;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.Web.Controls;
using PriteRex;
using PriteRex.Logic.BBS;
using PriteRex.Logic.NewsLetter.News;

namespace WebApplication.Contents
{
    public partial class Forum : PriteRex.Pages.GuestPage
    {


        protected void Page_Init(Object sender, EventArgs e)
        {
            this.Master.SetMiddlePageTemplate("Page_Middle_Forum.htm");

        }
        protected void Page_Load(Object sender, EventArgs e)
        {
            Forum_Init();
        }


        private void Forum_Init()
        {
            ListForumBizProcess process = new ListForumBizProcess();
            process.ListType = ForumListType.Forum;
            ListForumBizLogic logic = new ListForumBizLogic();
            ListForumBizResult result = (ListForumBizResult)logic.Execute(process);



            // With no forums the method returns early, so the heading, the table and the add link
            // are all left out.
            if (result.DataList.Count == 0)
            {
                return;
            }


            MenuTable forumListTable = new MenuTable();
            forumListTable.RowCount = result.DataList.Count + 1;
            // Two header texts follow, matching the name link and description added for each
            // forum.
            forumListTable.TurnBackNumber = 2;

            forumListTable.AddContex(MessageManager.GetValue("PageD0123"));
            forumListTable.AddContex(MessageManager.GetValue("PageD0124"));



            foreach (ListForumBizResultElement forum in result.DataList)
            {
                //à“ÿ¶¼
                SylarelLinkHyperLink nameLink = new SylarelLinkHyperLink();
                nameLink.Text = forum.ForumName;
                // Each name links to Gallery.aspx in the contents directory with the forum ID as
                // BbsId, for example Gallery.aspx?BbsId=5.
                nameLink.NavigateUrl= WebSiteDefinition.ContentsPageDirectory + "Gallery.aspx?BbsId=" + forum.ID;
                forumListTable.AddControl(nameLink);

                Label Description = new Label();
                Description.Text = forum.Description;
                forumListTable.AddControl(Description);

                // The edit link is added only here, so rows of other forums carry two controls.
                if (forum.Moderator == 1)
                {
                    ReplaceHyperLink itemEditLink = new ReplaceHyperLink();
                    itemEditLink.Text = MessageManager.GetValue("AdminD0008");
                    itemEditLink.NavigateUrl = "~/Admin/BBS/BbsEdit.aspx?BbsID=" + forum.ID;
                    forumListTable.AddControl(itemEditLink);
                }

                forumListTable.CurrentRowCount++;

            }

            // The table is flushed after all rows are added and before it is placed in the page.
            forumListTable.Flush();
            this.MiddlePagePlaceHolder.Controls.Add(new LiteralControl("<BR>" + MessageManager.GetValue("PageD0125") + "<BR>"));
            this.MiddlePagePlaceHolder.Controls.Add(forumListTable);


            SylarelLinkButton AddBBS = new SylarelLinkButton();
            AddBBS.Text = MessageManager.GetValue("AdminD0050");
            AddBBS.NavigateUrl = "~/Admin/BBS/BbsEdit.aspx";
            this.MiddlePagePlaceHolder.Controls.Add(new LiteralControl("<BR>"));
            this.MiddlePagePlaceHolder.Controls.Add(AddBBS);
    


        }
    }
}
