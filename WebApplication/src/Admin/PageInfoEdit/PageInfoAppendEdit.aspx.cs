/*
 * Backs an admin form that creates a new content page or edits an existing one, for the culture
 * named in the TargetCulture query value. Page_Load validates the query and reads the target IDs
 * on every request. On the first request only, it binds the reader-group checkboxes, fills the
 * parent-page dropdown, and then, in edit mode, loads the stored page into the controls. A
 * non-empty EditTarget selects edit mode for both loading and saving. ButtonAccess_Click either
 * inserts a page under TopPageId or updates the edited page with the parent chosen in the
 * dropdown; after a successful save it shows a message and returns to the page manager.
 */
using System;
using System.Collections.Generic;
using PriteRex;
using PriteRex.Logic.GroupInfo;
using PriteRex.Logic.Page;
using PriteRex.Pages;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using SYLAREL.Web.Controls;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace WebApplication.Admin.PageInfoEdit
{
    public partial class PageInfoAppendEdit : SecurityPage
    {
        /// <summary>
        /// ID of the page being edited, read from the EditTarget query value on every request. When
        /// it is empty the form works in insert mode.
        /// </summary>
        private string editTargetPageID_ = string.Empty;

        /// <summary>
        /// Culture code checked by initQueryString; it scopes the parent-page list, new inserts and
        /// the return URL.
        /// </summary>
        private string QueryString_TargetCulture = string.Empty;
        /// <summary>
        /// Parent page for a new page, from the TopPageId query value; only the insert path saves
        /// it.
        /// </summary>
        private string topPageID_ = string.Empty;

        /// <summary>
        /// The stored link image, written into the xImagePath field, so that saving keeps it
        /// </summary>
        protected string linkImage_ = string.Empty;

        /// <summary>
        /// Page shown after a successful save. Page_Load replaces it with the same page plus the
        /// current TargetCulture query value.
        /// </summary>
        private string TransitionDefinition_OperationResult = "PageInfoManager.aspx";

        #region ユーザーインターフェース初期化

        /// <summary>
        /// Called on every request, postbacks included, because Page_Load calls it before the
        /// IsPostBack check.
        /// </summary>
        private void InitInterface()
        {
            // 本文
            LabelContents.Text = MessageManager.GetValue("AdminD0025");
            // 対象言語
            LabelCulture.Text = MessageManager.GetValue("AdminD0009");
            // タイトル
            LabelTitle.Text = MessageManager.GetValue("AdminD0024");
            // 表示順位
            DisplayLabelOrder.Text = MessageManager.GetValue("AdminD0196");
            // 登録・修正
            CustomButtonUpdate.Text = MessageManager.GetValue("AdminD0195");
            // 所属コンテンツ
            DisplayLabelBelongto.Text = MessageManager.GetValue("AdminD0090");
            DisplayLabelShowInMenu.Text = MessageManager.GetValue("AdminD0099");
            // 表示順位の説明
            DisplayLabelOrderScr.Text = MessageManager.GetValue("AdminC0003");
            DisplayLabelKeyword.Text = MessageManager.GetValue("AdminD0046");
            DisplayLabelLinkImage.Text = MessageManager.GetValue("AdminD0061");
            DisplayLabelImageNotfiy.Text = MessageManager.GetValue("AdminC0002");

            // Text shown for confirmation before the link-image delete runs.
            CustomButtonDeleteLinkImage.ConfirmMessage = MessageManager.GetValue("AdminD0037");
            CustomButtonDeleteLinkImage.Text = MessageManager.GetValue("AdminD0124");

            LabelSeoHelp.Text = MessageManager.GetValue("AdminC0001");
            LabelAccess.Text = MessageManager.GetValue("AdminC0004");
        }

        #endregion

        /// <summary>
        /// Loads the edited page and its reader-group settings inside one transaction that is
        /// committed before the controls are filled. It relies on Page_Load having already bound
        /// the group checkboxes and filled the dropdown, so that matching items exist.
        /// </summary>
        private void InitPage()
        {
            SylarelTransaction transaction = new SylarelTransaction();

            GetSinglePageBizProcess process = new GetSinglePageBizProcess { ID = editTargetPageID_ };
            BizLogic pageLogic = new GetSinglePageBizLogic();
            pageLogic.JoinTransaction(transaction);
            GetSinglePageBizResult pageResult = pageLogic.Execute(process) as GetSinglePageBizResult;

            // Convert.ToInt32 throws a FormatException when EditTarget is not numeric.
            GetPageAuthSettingBizProcess authProcess = new GetPageAuthSettingBizProcess { PageId = Convert.ToInt32(editTargetPageID_) };
            GetPageAuthSettingBizLogic authLogic = new GetPageAuthSettingBizLogic();
            authLogic.JoinTransaction(transaction);
            GetPageAuthSettingBizResult authResult = authLogic.Execute(authProcess) as GetPageAuthSettingBizResult;
            transaction.Commit();
            // Checks each box whose group is allowed to read the page. An allowed group that has
            // no box, such as the excluded admin group, is skipped silently.
            foreach (GetPageAuthSettingBizResultElement element in authResult.DataList)
            {
                foreach (ListItem item in CheckBoxListReadUserGroup.Items)
                {
                    if (element.GroupId == Convert.ToInt32(item.Value))
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }

            CustomTextBoxTitle.Text = StringUtility.StringDecode(pageResult.DisplayText);
            CustomTextBoxOrder.Text = pageResult.PageOrder;
            // Selects the stored parent among the items added in Page_Load; "0" matches the
            // top-level entry.
            CustomDropDownListPageList.SelectedValue = pageResult.TopPageId;
            CustomTextBoxKeyword.Text = StringUtility.StringDecode(pageResult.MetaKeyword);
            SylarelEditorBox1.Text = StringUtility.StringDecode(pageResult.Contents);
            // Deleting the link image is only offered when the page has one stored.
            if (!string.IsNullOrEmpty(pageResult.LinkImage))
            {
                CustomButtonDeleteLinkImage.Enabled = true;
            }
            else
            {
                CustomButtonDeleteLinkImage.Enabled = false;
            }

            // Only the exact string "1" means shown in the menu; any other value, null included,
            // checks No.
            if (string.Equals(pageResult.IsShowInMenu, "1")) RadioButtonShowInMenuYes.Checked = true;
            else RadioButtonShowInMenuNo.Checked = true;
            // The preview gets the raw stored value, while linkImage_ gets the decoded one.
            ImageViewLink.ImageUrl = pageResult.LinkImage;
            linkImage_ = StringUtility.StringDecode(pageResult.LinkImage);
        }

        /// <summary>
        /// Fetches the enabled pages for the culture, builds a tree from each page's TopPageId, and
        /// then walks the tree adding one indented dropdown entry per page.
        /// </summary>
        protected void InitPageListInfo()
        {
            GetPageListBizProcess process = new GetPageListBizProcess();
            process.Culture = QueryString_TargetCulture;
            process.Status = DataStatus.Enable.ToString();

            BizLogic logic = new GetPageListBizLogic();
            GetPageListBizResult result = logic.Execute(process) as GetPageListBizResult;

            List<SYLAREL.Data.TreeDataNode> nodeList = new List<SYLAREL.Data.TreeDataNode>();
            foreach (GetPageListBizResultElement tmp in result.DataList)
            {
                SYLAREL.Data.TreeDataNode newNode = new SYLAREL.Data.TreeDataNode();
                // int.Parse throws when an ID, TopPageId or PageOrder value is not numeric.
                newNode.ID = int.Parse(tmp.ID);
                newNode.ParentID = int.Parse(tmp.TopPageId);
                newNode.Value = tmp.DisplayText;
                newNode["PageId"] = tmp.ID;
                // PageOrder becomes the sort key, so siblings are listed in display-order
                // sequence.
                newNode.SortIndex = int.Parse(tmp.PageOrder);
                nodeList.Add(newNode); // 追加
            }

            SYLAREL.Data.TreeData tree = new SYLAREL.Data.TreeData();
            tree.AddChildFromList(nodeList);

            foreach (SYLAREL.Data.TreeDataNode node in tree)
            {
                // Every node built above has a PageId key, so this skips only nodes that carry no
                // keyed values at all.
                if (node.Keys.Count == 0) continue;
                // 階層に応じた文字列を生成
                string space = "";
                // Adds Depth + 1 pairs of full-width spaces. A page at depth 0 gets two spaces and
                // one at depth 2 gets six, which indents every page beneath the top-level entry.
                for (int i = 0; i <= node.Depth; i++)
                {
                    space += "　　";
                }
                // 表示する一覧に追加
                CustomDropDownListPageList.AddItem(space + node.Value.ToString(), node["PageId"].ToString());
            }
        }

        /// <summary>
        /// クエリストリングの初期化
        /// </summary>
        private void initQueryString()
        {
            // クエリストリングのチェック
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["TargetCulture"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.DataError };

            // 対象言語の初期化
            QueryString_TargetCulture = Request.QueryString["TargetCulture"];

            // 対象言語のチェック
            if (!SupportCulture.IsSupport(QueryString_TargetCulture))
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.DataError };
        }

        /// <summary>
        /// ページのロード時イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントの引数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Must come first: it throws a DataError when TargetCulture is missing or unsupported,
            // and everything below uses that culture.
            initQueryString();
            TransitionDefinition_OperationResult = "PageInfoManager.aspx?TargetCulture=" + QueryString_TargetCulture;
            // Fields do not survive between requests, so both IDs are read again on every request,
            // postbacks included.
            editTargetPageID_ = Request.QueryString["EditTarget"];
            topPageID_ = Request.QueryString["TopPageId"];
            // ユーザーインターフェースの初期化
            InitInterface();

            // ポストバック
            if (!IsPostBack)
            {
                // The group list, dropdown and loaded values are built on the first request only;
                // later postbacks keep the posted control state.
                ListGroupInfoBizLogic groupLogic = new ListGroupInfoBizLogic();
                ListGroupInfoBizResult groupResult = groupLogic.Execute(null) as ListGroupInfoBizResult;
                // 「システム管理」のアクセス権は設定させない
                groupResult.DataList.Remove(new ListGroupInfoBizResultElement { GroupID = CaSettings.AdminPageUserGroup });
                ListGroupInfoBizResult readGroupResult = new ListGroupInfoBizResult();
                // Filters by GroupID, so the admin group stays out of the checkboxes whether or
                // not the Remove above found an equal element.
                foreach (ListGroupInfoBizResultElement group in groupResult.DataList)
                {
                    if (group.GroupID != CaSettings.AdminPageUserGroup)
                    {
                        readGroupResult.DataList.Add(group);
                    }
                }
                CheckBoxListReadUserGroup.DataSource = readGroupResult.DataList;
                CheckBoxListReadUserGroup.DataBind();
                // The top-level entry with value "0" is added before the page list so that it
                // appears first.
                CustomDropDownListPageList.AddItem(MessageManager.GetValue("AdminD0190"), "0");
                InitPageListInfo();
                // The edit path must run after the lists are filled, because InitPage selects
                // items from them.
                if (!String.IsNullOrEmpty(editTargetPageID_))
                {
                    InitPage();
                }
                else
                {
                    // In insert mode the parent is fixed by the query value, so the dropdown only
                    // displays it.
                    CustomDropDownListPageList.SelectedValue = topPageID_;
                    CustomDropDownListPageList.Enabled = false;
                }
            }

            // Runs on every request, so the culture label is set after postbacks as well.
            LabelCurrentCulture.Text = SupportCulture.ConvertCodeToText(QueryString_TargetCulture);
        }

        /// <summary>
        /// 登録・修正ボタンのClickイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントの引数</param>
        protected void ButtonAccess_Click(object sender, EventArgs e)
        {
            // Insert path: the new page is placed under topPageID_, not under the dropdown value.
            if (String.IsNullOrEmpty(editTargetPageID_))
            {
                InsertNewPageBizProcess process = new InsertNewPageBizProcess();
                process.DisplayText = CustomTextBoxTitle.Text;
                process.PageOrder = CustomTextBoxOrder.Text;
                process.Contents = SylarelEditorBox1.Text;
                process.Culture = QueryString_TargetCulture;
                process.TopPageId = topPageID_;
                process.MetaKeyword = CustomTextBoxKeyword.Text;
                // The image path comes straight from the posted xImagePath form field; when it is
                // empty, LinkImage is left unset.
                if (!String.IsNullOrEmpty(Request.Form["xImagePath"]))
                {
                    process.LinkImage = Request.Form["xImagePath"];
                }

                if (RadioButtonShowInMenuYes.Checked) process.IsShowInMenu = "1";
                else process.IsShowInMenu = "0";

                // Every checked group is sent as an allowed reader; when none is checked, the list
                // stays empty.
                foreach (ListItem item in CheckBoxListReadUserGroup.Items)
                {
                    if (item.Selected)
                    {
                        process.AllowReadGroups.Add(Convert.ToInt32(item.Value));
                    }
                }

                BizLogic logic = new InsertNewPageBizLogic();
                BizResult result = logic.Execute(process);
                int newItemId = Convert.ToInt32(result.ResultData);
                // Only on success is a message shown with a move to the manager page; on failure
                // nothing is shown.
                if (result.Result)
                {
                    WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                }
            }
            else
            {
                // A page cannot be its own parent, so this choice only shows a message and nothing
                // is saved.
                if (string.Equals(CustomDropDownListPageList.SelectedValue, editTargetPageID_))
                {
                    WebMessageBox.Show(MessageManager.GetValue("AdminD0189"));
                }
                else
                {
                    UpdatePageBizProcess process = new UpdatePageBizProcess();
                    process.PageOrder = CustomTextBoxOrder.Text;
                    process.ID = editTargetPageID_;
                    process.Contents = SylarelEditorBox1.Text;
                    process.DisplayText = CustomTextBoxTitle.Text;
                    process.MetaKeyword = CustomTextBoxKeyword.Text;
                    // An empty form field sends "", so an update without a posted image path saves
                    // an empty link image.
                    if (!String.IsNullOrEmpty(Request.Form["xImagePath"]))
                    {
                        process.LinkImage = Request.Form["xImagePath"];
                    }
                    else
                    {
                        process.LinkImage = "";
                    }
                    // Unlike inserts, updates take the parent from the dropdown.
                    process.TopPageId = CustomDropDownListPageList.SelectedValue;

                    if (RadioButtonShowInMenuYes.Checked) process.IsShowInMenu = "1";
                    else process.IsShowInMenu = "0";

                    foreach (ListItem item in CheckBoxListReadUserGroup.Items)
                    {
                        if (item.Selected)
                        {
                            process.AllowReadGroups.Add(Convert.ToInt32(item.Value));
                        }
                    }

                    // When the ID equals the chosen parent, a DataError is thrown instead of
                    // saving.
                    if (!string.Equals(process.ID, process.TopPageId))
                    {
                        BizLogic logic = new UpdatePageBizLogic();
                        BizResult result = logic.Execute(process);
                        if (result.Result)
                        {
                            if (!String.IsNullOrEmpty(Request.Form["xImagePath"]))
                            {
                                process.LinkImage = Request.Form["xImagePath"];
                            }
                            WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                        }
                    }
                    else
                    {
                        throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.DataError };
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the stored link image of the edited page by its ID; on success it clears the
        /// preview and shows a message without leaving the page.
        /// </summary>
        protected void CustomButtonDeleteLinkImage_Click(object sender, EventArgs e)
        {
            DeleteLinkImageBizProcess process = new DeleteLinkImageBizProcess();
            process.PageID = editTargetPageID_;
            DeleteLinkImageBizLogic logic = new DeleteLinkImageBizLogic();
            BizResult result = logic.Execute(process);
            if (result.Result)
            {
                ImageViewLink.ImageUrl = "";
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"));
            }
        }
    }
}
