/*
 * Builds an admin table of the board pages for one culture, given by the TargetCulture query
 * value, and handles the row buttons. On every load, Page_Load checks the culture, builds the
 * result URL that keeps that culture, fetches the page list, turns it into a tree and rebuilds the
 * table with its buttons. Edit, add-child and add-top clicks redirect to the append/edit page with
 * the needed query values. Status-change and delete clicks call business logic with the page ID
 * stored on the button and, on success, show a message with the result URL.
 */
using System;
using System.Collections.Generic;
using SYLAREL.Core;
using SYLAREL.Data;
using PriteRex.Logic.Page;
using SYLAREL.Web.Controls;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using PriteRex;

/// <summary>
/// 掲版頁面管理画面的處理
/// </summary>
namespace WebApplication
{
    namespace Admin
    {
        namespace PageInfoEdit
        {

            public class PageInfoManager : PriteRex.Pages.SecurityPage
            {
                //出力定義
                private const string TransitionDefinition_Postback = "PageInfoAppendEdit.aspx";
                /// <summary>
                /// Replaced in Page_Load with a URL that carries TargetCulture, so the
                /// status-change and delete handlers return to the same culture's list.
                /// </summary>
                private string TransitionDefinition_OperationResult = "PageInfoManager.aspx";

                protected SYLAREL.Web.Controls.Label LabelMessage;
                protected System.Web.UI.WebControls.Button ButtonAppend;
                protected SYLAREL.Web.Controls.MenuTable MenuTable1;

                #region 放query string的變數
                private string QueryString_TargetCulture = string.Empty;


                #endregion

                //**********************************************************************
                // 方    法：Page_Load
                // 目    的：處理Page的 Load 事件
                // 參    數：
                //    sender - the object that sent the event
                //    e - the event args
                // 備    註：
                //		1. 控制項初始化使用此 method
                //		2. 大部分的程式邏輯實作在 Event Handler 裏
                //**********************************************************************
                protected void Page_Load(object sender, EventArgs e)
                {
                    //******* Query String ************
                    initQueryString();
                    // Built only after initQueryString has accepted the culture, so the value
                    // appended here is never empty or unsupported.
                    TransitionDefinition_OperationResult = @"PageInfoManager.aspx?TargetCulture=" + QueryString_TargetCulture;

                    // Runs on every request, postbacks included; the row buttons and their Click
                    // handlers only exist because this rebuilds them on each load.
                    InitPageInfo();
                    InitInterface();

                }

                //顯示固定表示
                private void InitInterface()
                {
                    //新規追加
                    this.ButtonAppend.Text = MessageManager.GetValue("AdminD0027");
                    //管理画面表示説明
                    LabelMessage.Text = MessageManager.GetValue("AdminD0132");
                }

                //取得掲版頁面資訊
                private void InitPageInfo()
                {
                    GetPageListBizProcess bizProcessParam = new GetPageListBizProcess();
                    // Only pages of the requested culture are listed.
                    bizProcessParam.Culture = this.QueryString_TargetCulture;
                    BizLogic menuBizLogic = new GetPageListBizLogic();
                    GetPageListBizResult menuInfoDataSet = (GetPageListBizResult)menuBizLogic.Execute(bizProcessParam);
                    List<TreeDataNode> datalist = new List<TreeDataNode>();
                    foreach (GetPageListBizResultElement infoElement in menuInfoDataSet.DataList)
                    {
                        TreeDataNode node = new TreeDataNode();
                        // ID, TopPageId and PageOrder go through int.Parse, so a non-numeric value
                        // from the result throws FormatException and stops the page.
                        node.ID = int.Parse(infoElement.ID);
                        // ParentID links the node under its parent when AddChildFromList builds
                        // the tree.
                        node.ParentID = int.Parse(infoElement.TopPageId);
                        node.Value = infoElement.DisplayText;
                        node["PageId"] = infoElement.ID;
                        node["Status"] = infoElement.Status;
                        node["IsSoweInMenu"] = infoElement.IsShowInMenu;
                        node["Click"] = infoElement.ClickCount;
                        // SortIndex comes from PageOrder and sets the order of siblings in the
                        // tree.
                        node.SortIndex = int.Parse(infoElement.PageOrder);

                        datalist.Add(node);

                    }
                    TreeData tree = new TreeData();
                    tree.AddChildFromList(datalist);

                    MenuTable1.InitTable(MenuTableDisplayType.CategoryWithoutTopAddButton);
                    MenuTable1.RowCount = tree.Count + 1; //加1 for table header
                    MenuTable1.TextHorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                    // Seven cells make one row: the header adds seven texts, and each page adds
                    // name, click count, link, edit, delete, add-child and status-change, also
                    // seven.
                    MenuTable1.TurnBackNumber = 7;
                    MenuTable1.CssClass = "AdminTable";

                    //表頭
                    //名称 表示順 閲覧回数 表示 修正 削除 子
                    MenuTable1.AddContex(MessageManager.GetValue("AdminD0024"));
                    // The header labels here and below are texts from MessageManager, set in the
                    // same order as the seven cells of each row.
                    MenuTable1.AddContex(MessageManager.GetValue("PageD0044"));
                    MenuTable1.AddContex(MessageManager.GetValue("AdminD0073"));
                    MenuTable1.AddContex(MessageManager.GetValue("AdminD0073"));
                    MenuTable1.AddContex(MessageManager.GetValue("AdminD0073"));
                    MenuTable1.AddContex(MessageManager.GetValue("AdminD0073"));
                    MenuTable1.AddContex(MessageManager.GetValue("AdminD0073"));

                    foreach (TreeDataNode node in tree)
                    {
                        // Nodes with no keys carry no page data, so they get no row; row 1's
                        // five-key node passes, but a node with none is skipped.
                        if (node.Keys.Count == 0)
                            continue;

                        //設定上下層關係的空白


                        string start = "";
                        // The loop runs Depth + 1 times, so a depth-0 page gets six spaces and a
                        // depth-2 page gets eighteen, which shows nesting in the name column.
                        for (int i = 0; i <= node.Depth; i++)
                        {
                            //空檔要除已經有的字間隔
                            start += "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                        }


                        // 名前
                        Label menuContext = new Label();
                        // Cancelled pages are struck through even when they are also shown in the
                        // menu; the cancel check comes first.
                        if (string.Equals((node["Status"]).ToString(), DataStatus.Cancel.ToString()))
                        {
                            //設定灰色（無効）
                            menuContext.Text = start + "<Del>" + node.Value.ToString() + "</Del>";
                        }
                        else if (Convert.ToBoolean(node["IsSoweInMenu"]))
                        {
                            //選單顯示的請為"尖底線"
                            menuContext.Text = start + "<U>" + node.Value.ToString() + "</U>";
                        }
                        else
                        {
                            menuContext.Text = start + node.Value.ToString();
                        }
                        this.MenuTable1.AddControl(menuContext);


                        //閲覧回数
                        this.MenuTable1.AddContex((node["Click"]).ToString());


                        //至掲版頁面
                        HyperLink topageHash = new HyperLink();
                        // The view link is disabled for cancelled pages and enabled for any other
                        // status.
                        topageHash.Enabled = !string.Equals((node["Status"]).ToString(), DataStatus.Cancel.ToString());
                        // For the default culture the link is "~/Page.aspx?PageID=5"; for another
                        // culture X it becomes "~/X/Page.aspx?PageID=5".
                        if (!string.Equals(QueryString_TargetCulture, CaSettings.PageDefaultCulture))
                            topageHash.NavigateUrl = "~/" + QueryString_TargetCulture + "/Page.aspx?PageID=" + (node["PageId"]).ToString(); //~空白需要用雙引號""
                        else
                            topageHash.NavigateUrl = "~/Page.aspx?PageID=" + (node["PageId"]).ToString(); //~空白需要用雙引號""
                        topageHash.Target = "_blank";
                        topageHash.Text = MessageManager.GetValue("AdminD0115");
                        this.MenuTable1.AddControl(topageHash);



                        //編輯
                        Button editButton = new Button();
                        // The page ID goes into UserDatas so editButton_Click can read it from the
                        // sender on postback.
                        editButton.UserDatas["PageId"] = (node["PageId"]).ToString();
                        editButton.Click += new EventHandler(this.editButton_Click);
                        editButton.Text = MessageManager.GetValue("AdminD0008");
                        this.MenuTable1.AddControl(editButton);

                        //削除
                        Button deleteButton = new Button();
                        // ConfirmMessage gives the user a confirmation text before the delete
                        // postback.
                        deleteButton.ConfirmMessage = MessageManager.GetValue("AdminD0037");
                        // Stored under "EditTarget", the key deleteButton_Click reads.
                        deleteButton.UserDatas["EditTarget"] = (node["PageId"]).ToString();
                        deleteButton.Text = MessageManager.GetValue("AdminD0031");
                        deleteButton.Click += new EventHandler(this.deleteButton_Click);
                        this.MenuTable1.AddControl(deleteButton);


                        //新規追加
                        Button addChildButton = new Button();
                        // This page's ID becomes the TopPageId of the new child in
                        // addChildButton_Click.
                        addChildButton.UserDatas["TopPageId"] = (node["PageId"]).ToString();
                        addChildButton.Text = MessageManager.GetValue("AdminD0091");
                        addChildButton.Click += new EventHandler(this.addChildButton_Click);
                        this.MenuTable1.AddControl(addChildButton);

                        //停止--無効

                        Button changeStatusButton = new Button();
                        changeStatusButton.UserDatas["EditTarget"] = (node["PageId"]).ToString();

                        // The target status is the opposite of the current one: Enable becomes
                        // Cancel, and any other status, Cancel included, becomes Enable.
                        string status = DataStatus.Enable.ToString();
                        if (object.Equals(node["Status"], DataStatus.Enable.ToString()))
                        {
                            status = DataStatus.Cancel.ToString();
                        }
                        // changeStatusButton_Click sends this value as the new status, so a
                        // cancelled page's button carries "Enable".
                        changeStatusButton.UserDatas["Status"] = status;
                        // The label follows the current status: one text for cancelled pages,
                        // another for the rest.
                        if (string.Equals((node["Status"]).ToString(), DataStatus.Cancel.ToString()))
                            changeStatusButton.Text = MessageManager.GetValue("AdminD0194");
                        else
                            changeStatusButton.Text = MessageManager.GetValue("AdminD0098");
                        changeStatusButton.Click += new EventHandler(this.changeStatusButton_Click);
                        this.MenuTable1.AddControl(changeStatusButton);

                    }
                    // Flush is called after every cell is added and lays out the table.
                    MenuTable1.Flush();
                }
                //追加子掲版頁面
                private void addChildButton_Click(object sender, EventArgs e)
                {
                    // Adds a child under the clicked row's page by passing its ID as TopPageId.
                    Response.Redirect("PageInfoAppendEdit.aspx?TargetCulture=" +
                                        QueryString_TargetCulture +
                                        "&TopPageId=" +
                                        ((Button)sender).UserDatas["TopPageId"].ToString());
                }

                //編輯
                private void editButton_Click(object sender, EventArgs e)
                {
                    // Opens the append/edit page in edit mode with the clicked page as EditTarget.
                    Response.Redirect("PageInfoAppendEdit.aspx?Action=edit&EditTarget=" + ((Button)sender).UserDatas["PageId"].ToString() + "&TargetCulture=" + QueryString_TargetCulture);
                }

                //狀態停止
                private void changeStatusButton_Click(object sender, EventArgs e)
                {
                    // Page ID and target status both come from the clicked button's UserDatas, set
                    // when the row was built.
                    ChangePageStatusBizProcess bmBizProcess = new ChangePageStatusBizProcess();
                    bmBizProcess.PageID = ((Button)sender).UserDatas["EditTarget"];
                    bmBizProcess.Status = ((Button)sender).UserDatas["Status"];

                    ChangePageStatusBizLogic bmBizLogic = new ChangePageStatusBizLogic();
                    //變更狀態
                    BizResult result = bmBizLogic.Execute(bmBizProcess);
                    // Only a successful result shows the message; a failed result shows nothing.
                    if (result.Result)
                    {
                        //訊息顯示
                        WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                    }
                }

                //刪除
                public void deleteButton_Click(object sender, EventArgs e)
                {
                    DeletePageBizProcess bmBizProcess = new DeletePageBizProcess();
                    // The page ID comes from the "EditTarget" value stored on the delete button.
                    bmBizProcess.ID = ((Button)sender).UserDatas["EditTarget"];

                    DeletePageBizLogic bmBizLogic = new DeletePageBizLogic();
                    //刪除
                    BizResult result = bmBizLogic.Execute(bmBizProcess);
                    // Same as status change: message and result URL only on success.
                    if (result.Result)
                    {
                        //訊息顯示
                        WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                    }
                }


                //追加新規掲版頁面
                protected void ButtonAppend_Click(object sender, EventArgs e)
                {
                    // TopPageId=0 adds a top-level page, whereas the add-child buttons pass the
                    // row's page ID.
                    Response.Redirect("PageInfoAppendEdit.aspx?TargetCulture=" +
                                        QueryString_TargetCulture + @"&TopPageId=0");
                }


                // 初期化QueryString

                private void initQueryString()
                {
                    // A missing or empty TargetCulture throws an IllegalAccess exception before
                    // any page data is read.
                    if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["TargetCulture"]))
                        throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.IllegalAccess };
                    // Stored here because Page_Load, the tree query and every redirect read this
                    // field.
                    QueryString_TargetCulture = Request.QueryString["TargetCulture"];
                    // A culture value that is present but unsupported is rejected with the same
                    // exception.
                    if (!SupportCulture.IsSupport(QueryString_TargetCulture))
                        throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.IllegalAccess };

                }
            }
        }
    }
}
