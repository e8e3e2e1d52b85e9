using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using SYLAREL;
using SYLAREL.Settings;
using SYLAREL.Core;
using SYLAREL.Core.Operator;
using SYLAREL.Core.StringOperator;
using SYLAREL.Security;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using SYLAREL.Entities;
using SYLAREL.IO;
using SYLAREL.Web.Controls;
using SYLAREL.Web;

using PriteRex;
using PriteRex.Logic;
using PriteRex.Logic.NewsLetter;
using PriteRex.Ado;
using PriteRex.Pages;
using PriteRex.Controls;

using WebApplication.WebParts;

namespace WebApplication.Admin.NewsLetter
{
    public partial class NewsLetterEdit : SecurityPage
    {
        private const string TransitionDefinition_OperationResult = "NewsLetterManager.aspx";
        private string QueryString_Action = string.Empty;
        private string QueryString_ID = string.Empty;
        private int QueryString_TagId = 0;
        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitInterface();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            this.initQueryString();
            if (string.IsNullOrEmpty(this.QueryString_Action) == true)
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0015")) { ErrorType = ErrorType.ErrorRequestTampering };
            }
            if (this.IsPostBack == false)
            {
                this.InitTagsList();
                if (string.Equals(this.QueryString_Action, "append") == true)
                {
                    this.CustomDropDownListTagList.SelectedValue = this.QueryString_TagId.ToString();
                }
                else if (string.Equals(this.QueryString_Action, "edit") == true)
                {
                    if (string.IsNullOrEmpty(this.Request.QueryString["newsid"]) == true)
                    {
                        throw new SylarelException(MessageManager.GetValue("AdminE0015")) { ErrorType = ErrorType.ErrorRequestTampering };
                    }
                    this.InitPage(this.Request.QueryString["newsid"]);
                }
                else if (string.Equals(this.QueryString_Action, "delete") == true)
                {
                    //删除对应该新闻项目
                    News.DeleteNewsBizProcess deleteNews = new News.DeleteNewsBizProcess();
                    deleteNews.NewsID = this.QueryString_ID;
                    News.DeleteNewsBizLogic logicLayer = new News.DeleteNewsBizLogic();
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
            if (Validate.ValidateInteger(this.Request.QueryString["newsid"], true) == false)
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ErrorRequestTampering };
            this.QueryString_ID = this.Request.QueryString["newsid"];
            if (string.IsNullOrEmpty(this.Request.QueryString["action"]) == true)
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ErrorRequestTampering };
            this.QueryString_Action = this.Request.QueryString["action"];
            if (Validate.ValidateInteger(this.Request.QueryString["TagID"], true) == false)
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ErrorRequestTampering };
            this.QueryString_TagId = Convert.ToInt32(this.Request.QueryString["TagID"]);
        }

        /// <summary>
        /// 初始化界面显示数据.
        /// </summary>
        /// <param name="newLetterId"></param>
        private void InitPage(string newLetterId)
        {
            News.GetOneNewsBizProcess bizProcess = new News.GetOneNewsBizProcess();
            bizProcess.NewsID = this.Request.QueryString["newsid"];
            News.GetOneNewsBizLogic logicLayer = new News.GetOneNewsBizLogic();
            News.GetOneNewsBizResult queryTag = logicLayer.Execute(bizProcess) as News.GetOneNewsBizResult;

            this.CustomDropDownListTagList.SelectedValue = queryTag.NewsTagId;
            this.CustomTextBoxTitle.Text = queryTag.NewsTitle;
            this.SylarelEditorBox1.Text = StringUtility.StringDecode(queryTag.NewsContent);
        }

        public void InitTagsList()
        {
            NewsTags.ListTagsBizLogic operationLayer = new NewsTags.ListTagsBizLogic();
            NewsTags.ListTagsBizResult result = operationLayer.Execute(null) as NewsTags.ListTagsBizResult;
            this.CustomDropDownListTagList.Items.Clear();
            foreach (NewsTags.ListTagsBizResultElement element in result.DataList)
            {
                this.CustomDropDownListTagList.AddItem(element.TagName, element.TagID);
            }
        }

        protected void CustomButtonUpdate_Click(object sender, EventArgs e)
        {
            string TagId = string.Empty;

            //创建新标签
            if (string.IsNullOrEmpty(this.CustomTextBoxAddTag.Text) == false)
            {
                SylarelTransaction ts = new SylarelTransaction();
                NewsTags.InsertTagBizProcess bizProcess = new NewsTags.InsertTagBizProcess();
                bizProcess.TagName = this.CustomTextBoxAddTag.Text;
                NewsTags.InsertTagBizLogic logicLayer = new NewsTags.InsertTagBizLogic();
                logicLayer.JoinTransaction(ts);
                BizResult result = logicLayer.Execute(bizProcess);

                //提交事务,释放数据库连接
                NewsTags.GetCurrentInsertedBizLogic logicLayerGetCurTag = new NewsTags.GetCurrentInsertedBizLogic();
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
                WebMessageBox.Show(MessageManager.GetValue("AdminD0197"));
            }
            else
            {
                if (string.Equals(Request.QueryString["action"], "append"))
                {
                    //添加新闻
                    News.InsertNewsBizProcess bizProcess = new News.InsertNewsBizProcess();
                    bizProcess.NewsContent = this.SylarelEditorBox1.Text;
                    bizProcess.NewsTag = TagId;
                    bizProcess.NewsTitle = this.CustomTextBoxTitle.Text;
                    bizProcess.RegDatetime = DateTime.Now.ToString();

                    News.InsertNewsBizLogic logicLayer = new News.InsertNewsBizLogic();
                    BizResult result = logicLayer.Execute(bizProcess);
                    if (result.Result == true)
                    {
                        WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                    }
                }
                else
                {
                    //修改新闻
                    News.UpdateNewsBizProcess bizProcess = new News.UpdateNewsBizProcess();
                    bizProcess.NewsContent = this.SylarelEditorBox1.Text;
                    bizProcess.NewsID = Request.QueryString["newsid"];
                    bizProcess.NewsTagId = TagId;
                    bizProcess.NewsTitle = this.CustomTextBoxTitle.Text;

                    News.UpdateNewsBizLogic logicLayer = new News.UpdateNewsBizLogic();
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
