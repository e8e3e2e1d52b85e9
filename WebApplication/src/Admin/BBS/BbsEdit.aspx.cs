/*
 * One page both adds and renames a forum, chosen by the BbsID query value. Zero means insert and
 * any other number means edit of that forum. Page_Load parses the query string first, so initPage
 * and the click handler see the same id. On the first load of an edit, the current name is fetched
 * and the button gets the update label. On click, the matching business logic runs, and a true
 * result shows a message and returns to the forum list.
 */
using System;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using PriteRex.Logic.BBS;
using PriteRex.Pages;

namespace WebApplication.Admin.BBS
{
    /// <summary>
    /// 论坛编辑
    /// </summary>
    public partial class BbsEdit : SecurityPage
    {
        //返回的地址
        private const string TransitionDefinition_OperationResult = "BBSManager.aspx";
        //查询字符串的属性
        private int QueryString_BBSId = 0;

        protected void Page_Init(object sender, EventArgs e)
        {
            initInterface();
        }
       

        protected void Page_Load(object sender, EventArgs e)
        {
            initQueryString();

            initPage();
        }
       

        /// <summary>
        /// 语言转换
        /// </summary>
        private void initInterface()
        {
            LabelName.Text = MessageManager.GetValue("AdminD0166");
        }

        /// <summary>
        /// 初始化页面内容
        /// </summary>
        private void initPage()
        {
            // The name is fetched only on the first request of an edit, so a postback keeps what
            // the user typed in the box.
            if (QueryString_BBSId != 0 && !IsPostBack)
            {
                SingleForunInfoBizProcess p = new SingleForunInfoBizProcess();
                p.ID = QueryString_BBSId;

                SingleForunInfoBizLogic l = new SingleForunInfoBizLogic();
                // The cast expects the logic to return a SingleForunInfoBizResult; any other
                // result type throws InvalidCastException.
                SingleForunInfoBizResult r = (SingleForunInfoBizResult)l.Execute(p);

                TextBoxBbsName.Text = r.ForumName;
                ButtonInsert.Text = MessageManager.GetValue("AdminD0072");
            }
            else
            {
                ButtonInsert.Text = MessageManager.GetValue("AdminD0036");
            }
        }


        protected void ButtonInsert_Click(object sender, EventArgs e)
        {
            if (QueryString_BBSId != 0)
            {
                UpdateForumInfoBizProcess p = new UpdateForumInfoBizProcess();
                p.ForumName = TextBoxBbsName.Text;
                p.ID = QueryString_BBSId;

                UpdateForumInfoBizLogic l = new UpdateForumInfoBizLogic();
                SYLAREL.BusinessLogic.BizResult r = l.Execute(p);

                // When the result is false, no message or redirect happens and the page simply
                // renders again.
                if (r.Result)
                {
                    WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                }
            }
            else
            {
                InsertForumBizProcess p = new InsertForumBizProcess();
                p.ForumName = TextBoxBbsName.Text;

                InsertForumBizLogic l = new InsertForumBizLogic();
                SYLAREL.BusinessLogic.BizResult r = l.Execute(p);

                if (r.Result)
                {
                    WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), TransitionDefinition_OperationResult);
                }
            }
        }

        private void initQueryString()
        {

            // A value that fails the integer check ends the request with a format-type error.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["BbsID"],true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.Format
                };

            // Convert.ToInt32 returns 0 for a null string, so a missing BbsID that gets past the
            // check selects insert mode.
            QueryString_BBSId  = Convert.ToInt32(Request.QueryString["BbsID"]);
        }
    }
}
