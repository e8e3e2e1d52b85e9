/*
 * Adds, edits or deletes one newsletter item, choosing the mode from the action query value.
 * Append preselects a tag and edit loads the item named by newsid. Delete removes that item on the
 * first load and returns to NewsLetterManager.aspx. The first load also fills the tag drop-down
 * list before any value is selected in it. On update the page resolves a tag id, creating a new
 * tag inside a transaction when the new-tag box has text. It then inserts a news item for append,
 * or updates the one named by newsid for any other action, and successful saves show a message and
 * move on to the manager page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using SYLAREL;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using SYLAREL.IO;
using SYLAREL.Web.Controls;
using SYLAREL.Web;

using PriteRex;
using PriteRex.Logic;
using PriteRex.Logic.NewsLetter;
using PriteRex.Pages;

using WebApplication.WebParts;

namespace WebApplication.Admin.NewsLetter
{
    public partial class NewsLetterEdit : SecurityPage
    {
        /// <summary>
        /// Page the message box sends the browser to after a successful save or delete.
        /// </summary>
        private const string TransitionDefinition_OperationResult = "NewsLetterManager.aspx";
        /// <summary>
        /// Query values captured by initQueryString on every request; QueryString_TagId stays 0
        /// until then.
        /// </summary>
        private string QueryString_Action = string.Empty;
        private string QueryString_ID = string.Empty;
        private int QueryString_TagId = 0;
        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitInterface();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before the IsPostBack check, so the query values are also set for the update
            // handler on postbacks.
            this.initQueryString();
            if (string.IsNullOrEmpty(this.QueryString_Action) == true)
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0015")) { ErrorType = ErrorType.ErrorRequestTampering };
            }
            if (this.IsPostBack == false)
            {
                // The list must be filled first, because setting SelectedValue below refers to one
                // of its items.
                this.InitTagsList();
                if (string.Equals(this.QueryString_Action, "append") == true)
                {
                    // Preselects the tag passed as TagID; with no TagID, Convert.ToInt32 of a null
                    // string yields 0, so the value selected is 0.
                    this.CustomDropDownListTagList.SelectedValue = this.QueryString_TagId.ToString();
                }
                else if (string.Equals(this.QueryString_Action, "edit") == true)
                {
                    // Edit needs a newsid to load; an empty one is rejected as tampering.
                    if (string.IsNullOrEmpty(this.Request.QueryString["newsid"]) == true)
                    {
                        throw new SylarelException(MessageManager.GetValue("AdminE0015")) { ErrorType = ErrorType.ErrorRequestTampering };
                    }
                    this.InitPage(this.Request.QueryString["newsid"]);
                }
                else if (string.Equals(this.QueryString_Action, "delete") == true)
                {
                    //删除对应该新闻项目
                    PriteRex.Logic.NewsLetter.News.DeleteNewsBizProcess deleteNews = new PriteRex.Logic.NewsLetter.News.DeleteNewsBizProcess();
                    // QueryString_ID holds the newsid value; the delete runs on the first request
                    // with no postback, and the message appears only when the logic reports
                    // success.
                    deleteNews.NewsID = this.QueryString_ID;
                    PriteRex.Logic.NewsLetter.News.DeleteNewsBizLogic logicLayer = new PriteRex.Logic.NewsLetter.News.DeleteNewsBizLogic();
                    BizResult result = logicLayer.Execute(deleteNews);
                    if (result.Result == true)
                    {
                        WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                    }
                }
            }
        }
        private void InitInterface()
        {
            //设置界面的标题
            this.DisplayLabelTitle.Text = MessageManager.GetValue("AdminD0119");
            this.DisplayLabelContent.Text = MessageManager.GetValue("AdminD0121");
            this.CustomButtonUpdate.Text = MessageManager.GetValue("AdminD0195");
            this.DisplayLabelAddTag.Text = MessageManager.GetValue("AdminD0122");
            this.DisplayLabelTags.Text = MessageManager.GetValue("AdminD0120");
            this.LabelNewTags.Text = MessageManager.GetValue("AdminC0007");
        }
        /// <summary>
        /// 初始化界面请求数据
        /// </summary>
        private void initQueryString()
        {
            // newsid and TagID must pass the integer check and action must be present; otherwise
            // the request is treated as tampering and an exception is thrown.
            if (SYLAREL.Core.Validate.ValidateInteger(this.Request.QueryString["newsid"], true) == false)
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ErrorRequestTampering };
            this.QueryString_ID = this.Request.QueryString["newsid"];
            if (string.IsNullOrEmpty(this.Request.QueryString["action"]) == true)
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ErrorRequestTampering };
            this.QueryString_Action = this.Request.QueryString["action"];
            if (SYLAREL.Core.Validate.ValidateInteger(this.Request.QueryString["TagID"], true) == false)
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ErrorRequestTampering };
            this.QueryString_TagId = Convert.ToInt32(this.Request.QueryString["TagID"]);
        }

        /// <summary>
        /// 初始化界面显示数据.
        /// </summary>
        /// <param name="newLetterId"></param>
        private void InitPage(string newLetterId)
        {
            // Loads one news item by the newsid query value and copies its tag, title and content
            // into the form.
            PriteRex.Logic.NewsLetter.News.GetOneNewsBizProcess bizProcess = new PriteRex.Logic.NewsLetter.News.GetOneNewsBizProcess();
            bizProcess.NewsID = this.Request.QueryString["newsid"];
            PriteRex.Logic.NewsLetter.News.GetOneNewsBizLogic logicLayer = new PriteRex.Logic.NewsLetter.News.GetOneNewsBizLogic();
            PriteRex.Logic.NewsLetter.News.GetOneNewsBizResult newsResult = logicLayer.Execute(bizProcess) as PriteRex.Logic.NewsLetter.News.GetOneNewsBizResult;

            // The tag list was filled by InitTagsList earlier in Page_Load, so the item's tag id
            // can be matched against its items here.
            this.CustomDropDownListTagList.SelectedValue = newsResult.NewsTagId;
            this.CustomTextBoxTitle.Text = newsResult.NewsTitle;
            // Stored content goes through StringUtility.StringDecode before the editor shows it.
            this.SylarelEditorBox1.Text = StringUtility.StringDecode(newsResult.NewsContent);
        }

        public void InitTagsList()
        {
            // Rebuilds the drop-down list from every tag returned, each item showing the tag name
            // with the tag id as its value; Items.Clear keeps a second call from adding
            // duplicates.
            PriteRex.Logic.NewsLetter.NewsTags.ListTagsBizLogic operationLayer = new PriteRex.Logic.NewsLetter.NewsTags.ListTagsBizLogic();
            PriteRex.Logic.NewsLetter.NewsTags.ListTagsBizResult result = operationLayer.Execute(null) as PriteRex.Logic.NewsLetter.NewsTags.ListTagsBizResult;
            this.CustomDropDownListTagList.Items.Clear();
            foreach (PriteRex.Logic.NewsLetter.NewsTags.ListTagsBizResultElement element in result.DataList)
            {
                this.CustomDropDownListTagList.AddItem(element.TagName, element.TagID);
            }
        }

        protected void CustomButtonUpdate_Click(object sender, EventArgs e)
        {
            // The tag id saved with the news item, taken either from a newly created tag or from
            // the drop-down list.
            string TagId = string.Empty;

            //创建新标签
            if (string.IsNullOrEmpty(this.CustomTextBoxAddTag.Text) == false)
            {
                // Text in the new-tag box takes precedence over the list selection.
                SylarelTransaction ts = new SylarelTransaction();
                PriteRex.Logic.NewsLetter.NewsTags.InsertTagBizProcess bizProcess = new PriteRex.Logic.NewsLetter.NewsTags.InsertTagBizProcess();
                bizProcess.TagName = this.CustomTextBoxAddTag.Text;
                PriteRex.Logic.NewsLetter.NewsTags.InsertTagBizLogic logicLayer = new PriteRex.Logic.NewsLetter.NewsTags.InsertTagBizLogic();
                logicLayer.JoinTransaction(ts);
                BizResult result = logicLayer.Execute(bizProcess);

                //提交事务,释放数据库连接
                PriteRex.Logic.NewsLetter.NewsTags.GetCurrentInsertedBizLogic logicLayerGetCurTag = new PriteRex.Logic.NewsLetter.NewsTags.GetCurrentInsertedBizLogic();
                // The lookup joins the same transaction ts as the insert and runs before Commit;
                // its ResultData becomes the TagId used below.
                logicLayerGetCurTag.JoinTransaction(ts);
                BizResult result2 = logicLayerGetCurTag.Execute(null);
                ts.Commit();
                TagId = result2.ResultData.ToString();
            }
            else
            {
                TagId = this.CustomDropDownListTagList.SelectedValue;
            }

            //还是旧有的
            if (string.IsNullOrEmpty(TagId) == true)
            {
                // With neither a new tag nor a selection there is no tag to attach, so only a
                // message is shown and nothing is saved.
                WebMessageBox.Show(MessageManager.GetValue("AdminD0197"));
            }
            else
            {
                // Reads action from the query again; append inserts a new item, and every other
                // action updates the item named by newsid.
                if (string.Equals(Request.QueryString["action"], "append"))
                {
                    //添加新闻
                    PriteRex.Logic.NewsLetter.News.InsertNewsBizProcess bizProcess = new PriteRex.Logic.NewsLetter.News.InsertNewsBizProcess();
                    bizProcess.NewsContent = this.SylarelEditorBox1.Text;
                    bizProcess.NewsTag = TagId;
                    bizProcess.NewsTitle = this.CustomTextBoxTitle.Text;
                    // The registration time is the server's local time, turned into text with the
                    // current culture's format.
                    bizProcess.RegDatetime = DateTime.Now.ToString();

                    PriteRex.Logic.NewsLetter.News.InsertNewsBizLogic logicLayer = new PriteRex.Logic.NewsLetter.News.InsertNewsBizLogic();
                    BizResult result = logicLayer.Execute(bizProcess);
                    if (result.Result == true)
                    {
                        WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                    }
                }
                else
                {
                    //修改新闻
                    PriteRex.Logic.NewsLetter.News.UpdateNewsBizProcess bizProcess = new PriteRex.Logic.NewsLetter.News.UpdateNewsBizProcess();
                    bizProcess.NewsContent = this.SylarelEditorBox1.Text;
                    // The item to update is named by the newsid query value, the same one InitPage
                    // loaded on the first request.
                    bizProcess.NewsID = Request.QueryString["newsid"];
                    bizProcess.NewsTagId = TagId;
                    bizProcess.NewsTitle = this.CustomTextBoxTitle.Text;

                    PriteRex.Logic.NewsLetter.News.UpdateNewsBizLogic logicLayer = new PriteRex.Logic.NewsLetter.News.UpdateNewsBizLogic();
                    BizResult result = logicLayer.Execute(bizProcess);
                    if (result.Result == true)
                    {
                        WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                    }
                }
            }
        }
    }
}
