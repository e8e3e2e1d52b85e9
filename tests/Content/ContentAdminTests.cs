/*
 * Adds pages through InsertNewPageBizLogic, then updates, re-statuses and deletes them through the
 * other page logics, checking each change by reading the page back. Insert returns the new page's
 * id, which Page and ReadGroups use to fetch the page and its read groups. The last test writes
 * the settings XML that the side-area, footer and member-top editors save to, then checks what the
 * context loads from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PriteRex;
using PriteRex.Logic.Page;
using SYLAREL.Core;
using SYLAREL.Data;
using SYLAREL.DataAccess;
using Tests.Web;
using Xunit;

namespace Tests.Content
{
    /// <summary>
    /// Content administration through the logic the admin pages call: pages added, edited, moved,
    /// disabled and deleted, their read groups, the page tree, and the side area, footer and
    /// member-top texts.
    /// </summary>
    [Collection("Database")]
    public class ContentAdminTests
    {
        /// <summary>
        /// Every field goes in as a string, and parent 0 puts the page at the top level. The
        /// contents and link image are built from the title so each page's values can be told
        /// apart.
        /// </summary>
        private static int Insert(string culture, string title, int order, int parent, params int[] groups)
        {
            InsertNewPageBizProcess process = new InsertNewPageBizProcess
            {
                Culture = culture, DisplayText = title, PageOrder = order.ToString(), TopPageId = parent.ToString(),
                IsShowInMenu = "1", MetaKeyword = "kw", Contents = "<p><b>" + title + "</b></p>", LinkImage = "/Images/" + title + ".png"
            };
            process.AllowReadGroups.AddRange(groups);
            // ResultData holds the new page's id.
            return Convert.ToInt32(new InsertNewPageBizLogic().Execute(process).ResultData);
        }

        private static GetSinglePageBizResult Page(int id)
        {
            return (GetSinglePageBizResult)new GetSinglePageBizLogic().Execute(new GetSinglePageBizProcess { ID = id.ToString() });
        }

        private static int[] ReadGroups(int id)
        {
            GetPageAuthSettingBizResult result = (GetPageAuthSettingBizResult)new GetPageAuthSettingBizLogic().Execute(new GetPageAuthSettingBizProcess { PageId = id });
            return result.DataList.Select(g => g.GroupId).ToArray();
        }

        [Fact]
        public void AnAddedPageIsReadBackWithItsFieldsAndReadGroups()
        {
            int id = Insert("fr-FR", "Services", 4, 0, 2, 1);
            GetSinglePageBizResult page = Page(id);
            // A new page starts with Status "Enable".
            Assert.Equal(new[] { "Services", "4", "0", "1", "kw", "/Images/Services.png", "Enable" },
                new[] { page.DisplayText, page.PageOrder, page.TopPageId, page.IsShowInMenu, page.MetaKeyword, page.LinkImage, page.Status });
            // Contents are compared after StringDecode, the inverse of StringEncode.
            Assert.Equal("<p><b>Services</b></p>", StringUtility.StringDecode(page.Contents));
            // Groups given as 2, 1 come back as 1, 2.
            Assert.Equal(new[] { 1, 2 }, ReadGroups(id));
        }

        [Fact]
        public void AnUpdateMovesThePageReplacesItsReadGroupsAndAnEmptyLinkImageRemovesIt()
        {
            int parent = Insert("fr-FR", "Parent", 1, 0);
            int id = Insert("fr-FR", "Child", 2, 0, 2);
            UpdatePageBizProcess process = new UpdatePageBizProcess
            {
                ID = id.ToString(), DisplayText = "Moved", PageOrder = "7", TopPageId = parent.ToString(), IsShowInMenu = "0",
                MetaKeyword = "", Contents = "<i>new</i>", LinkImage = ""
            };
            // Only group 1 is given, and the update replaces the page's groups, so group 2 is gone
            // afterwards.
            process.AllowReadGroups.Add(1);
            Assert.True(new UpdatePageBizLogic().Execute(process).Result);

            GetSinglePageBizResult page = Page(id);
            // Empty MetaKeyword and LinkImage come back empty, and TopPageId now names the parent
            // page.
            Assert.Equal(new[] { "Moved", "7", parent.ToString(), "0", "", "" },
                new[] { page.DisplayText, page.PageOrder, page.TopPageId, page.IsShowInMenu, page.MetaKeyword, page.LinkImage });
            Assert.Equal("<i>new</i>", StringUtility.StringDecode(page.Contents));
            Assert.Equal(new[] { 1 }, ReadGroups(id));
        }

        [Fact]
        public void APageIsDisabledEnabledLosesItsLinkImageAndIsDeleted()
        {
            int id = Insert("fr-FR", "Status", 3, 0);
            // True while the page appears in the culture's list filtered to enabled pages.
            Func<bool> listedAsEnabled = () => ((GetPageListBizResult)new GetPageListBizLogic().Execute(
                new GetPageListBizProcess { Culture = "fr-FR", Status = DataStatus.Enable.ToString() })).DataList.Any(p => p.ID == id.ToString());

            // "Cancel" disables the page: it keeps its row but drops out of the enabled list until
            // "Enable" puts it back.
            new ChangePageStatusBizLogic().Execute(new ChangePageStatusBizProcess { PageID = id.ToString(), Status = DataStatus.Cancel.ToString() });
            Assert.Equal("Cancel", Page(id).Status);
            Assert.False(listedAsEnabled());
            new ChangePageStatusBizLogic().Execute(new ChangePageStatusBizProcess { PageID = id.ToString(), Status = DataStatus.Enable.ToString() });
            Assert.Equal("Enable", Page(id).Status);
            Assert.True(listedAsEnabled());

            // DeleteLinkImage clears only the link image, and the page stays.
            new DeleteLinkImageBizLogic().Execute(new DeleteLinkImageBizProcess { PageID = id.ToString() });
            Assert.Equal("", Page(id).LinkImage);
            Assert.True(new DeletePageBizLogic().Execute(new DeletePageBizProcess { ID = id.ToString() }).Result);
            // Once the page is deleted, the lookup gives null.
            Assert.Null(Page(id));
        }

        [Fact]
        public void TheTreeListsEachParentBeforeItsChildrenInPageOrder()
        {
            // A and B are roots, with A ordered after B. A1 and A2 sit under A, with A2 ordered
            // first.
            int a = Insert("de-DE", "A", 2, 0);
            Insert("de-DE", "B", 1, 0);
            Insert("de-DE", "A1", 2, a);
            Insert("de-DE", "A2", 1, a);

            // as PageInfoManager builds the tree from the culture's page list
            List<TreeDataNode> nodes = new List<TreeDataNode>();
            // Each list row becomes a node: TopPageId gives the parent, 0 for a root, and
            // PageOrder gives the sort index.
            foreach (GetPageListBizResultElement page in ((GetPageListBizResult)new GetPageListBizLogic().Execute(new GetPageListBizProcess { Culture = "de-DE" })).DataList)
                nodes.Add(new TreeDataNode { ID = int.Parse(page.ID), ParentID = int.Parse(page.TopPageId), Value = page.DisplayText, SortIndex = int.Parse(page.PageOrder) });
            TreeData tree = new TreeData();
            tree.AddChildFromList(nodes);
            // Siblings come in ascending PageOrder and each parent precedes its children, at depth
            // 0 for roots. The result is B, then A, then A's children A2 and A1 at depth 1.
            Assert.Equal("B:0 A:0 A2:1 A1:1", string.Join(" ", tree.Select(n => n.Value + ":" + n.Depth)));
        }

        [Fact]
        public void TheSideAreaFooterAndMemberTopTextsAreWrittenAndReadAtTheStart()
        {
            new TestRequest("/Admin/SideArea/SideAreaEditor.aspx");
            // The file is mapped under the test request's application root. Its directory is
            // created in case App_Data does not exist yet.
            string file = System.Web.HttpContext.Current.Server.MapPath("~/App_Data/ContentsSetting.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // The file starts with a CompanyName and an old en-US footer, so one save adds a key
            // and another replaces an existing value.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Settings><Setting key=\"CompanyName\">Co</Setting><Setting key=\"Footer_en-US\">old</Setting></Settings>");
            try
            {
                // as the three editors save
                XMLKeyOfValueData data = new XMLKeyOfValueData(file);
                Assert.True(data.SetValue("Side_en-US", "<b>side</b>"));
                Assert.True(data.SetValue("Footer_en-US", "<i>footer</i>"));
                // A fresh instance on the same file saves alongside the earlier values, and the
                // read below shows all three reached the file.
                Assert.True(new XMLKeyOfValueData(file).SetValue("Member_en-US", "<p>members</p>"));

                // Reloads the context from the file, filling the company name and the per-culture
                // side, footer and member-top texts.
                CaInitialization.InitUtilityContext();
                Assert.Equal(new[] { "Co", "<b>side</b>", "<i>footer</i>", "<p>members</p>" }, new[] { CaContext.Current.CompanyName,
                    CaContext.Current.SideArea["en-US"], CaContext.Current.PageFooter["en-US"], CaContext.Current.MemberTopPage["en-US"] });
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
