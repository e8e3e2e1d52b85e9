/*
 * Serves one form for three posting modes chosen by the Action query parameter. Insert starts a
 * thread, Reply adds to the thread named by ParentId, and Update edits the thread named by
 * ThreadId, which only its logged-in author may do. Page_Init reads and checks the query
 * parameters and sets captions. Page_Load shows or hides fields and switches validators by mode
 * and login state. The insert and update handlers pass the form to the post-thread business logic
 * and then show a message that leads to the next page. AuthValidate accepts the page only when the
 * host declares a Forum or Blog plugin for the same ForumId.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using PriteRex;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using SYLAREL.Web.Validator;
using PriteRex.Pages;

namespace WebApplication.Contents
{
    /// <summary>
    /// 贴子发布页面
    /// </summary>
    public class PushlishThread : PluginFunctionPage
    {
        #region 消息相关常量定义

        /// <summary>
        /// 更新后跳转目标（帖子内部页面）
        /// </summary>
        private const string TransitionDefinition_AfterReplyUpdate = "ForumThread.aspx";
        /// <summary>
        /// 新增后跳转目标（栏目入口页面）
        /// </summary>
        private const string TransitionDefinition_AfterInsert = "Page.aspx";
        #endregion

        /// <summary>
        /// Validators numbered 3 are switched together with the name box and those numbered 1 with
        /// the title box, depending on mode and login.
        /// </summary>
        protected SYLAREL.Web.Controls.Label LabelUserName;
        protected SYLAREL.Web.Controls.TextBox TextBoxUserName;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator3;
        protected SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator3;
        protected SYLAREL.Web.Controls.Label LabelTitle;
        protected SYLAREL.Web.Controls.TextBox TextBoxTitle;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator1;
        protected SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator1;
        protected SYLAREL.Web.Controls.Label LabelContent;
        protected SYLAREL.Web.Controls.TextBox TextBoxContent;
        protected SYLAREL.Web.Validator.RequiredFieldValidator RequiredFieldValidator2;
        protected SYLAREL.Web.Validator.RangeStringValidator RangeStringValidator2;
        protected SYLAREL.Web.Controls.VerifyCodeTextBox VerifyCodeTextBox1;
        protected SYLAREL.Web.Controls.Button ButtonInsert;
        protected SYLAREL.Web.Controls.Button ButtonUpdate;
        protected SYLAREL.Web.Controls.Button ButtonCancel;

        #region 页面参数

        /// <summary>
        /// ForumId参数值
        /// </summary>
        private int QueryString_ForumId = 0;
        /// <summary>
        /// ParentId参数值
        /// </summary>
        private int QueryString_ParentThreadId = 0;
        /// <summary>
        /// ThreadId参数值
        /// </summary>
        private int QueryString_ThreadId = 0;
        /// <summary>
        /// Action参数值
        /// </summary>
        private string QueryString_Action = string.Empty;
        /// <summary>
        /// 页面编号
        /// </summary>
        private int QueryString_PageId = 0;
        #endregion

        #region 初始化页面信息
        /// <summary>
        /// 初始化页面请求参数
        /// </summary>
        private void initQueryString()
        {
            // Each numeric parameter must pass ValidateInteger before it is converted. Any failure
            // throws a FatalError with the same message, so a bad query string stops the page.
            // Convert.ToInt32 maps a null string to 0, so an absent parameter that the check
            // accepts becomes 0.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["ForumId"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.FatalError
                };
            QueryString_ForumId = Convert.ToInt32(Request.QueryString["ForumId"]);

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["ParentId"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.FatalError
                };
            QueryString_ParentThreadId = Convert.ToInt32(Request.QueryString["ParentId"]);

            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["ThreadId"], true))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.FatalError
                };
            QueryString_ThreadId = Convert.ToInt32(Request.QueryString["ThreadId"]);

            // Action only has to be present here. Its value is matched against Insert, Update and
            // Reply later, case-sensitively, so update or INSERT is rejected there.
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["Action"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.FatalError
                };
            QueryString_Action = Request.QueryString["Action"];
            // PageId is checked with the one-argument ValidateInteger, unlike the other three
            // numbers.
            if (!SYLAREL.Core.Validate.ValidateInteger(Request.QueryString["PageId"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.FatalError
                };
            QueryString_PageId = Convert.ToInt32(Request.QueryString["PageId"]);
        }
        #endregion

        #region 控件加载

        protected void Page_Init(object sender, EventArgs e)
        {
            // The forum stylesheet is added to the page head from code. Page.Header is null unless
            // the head element runs on the server, so this depends on the markup.
            HtmlLink stylesheetLink = new HtmlLink();
            stylesheetLink.Href = CaSettings.SkinDirectory + "Forum.css";
            stylesheetLink.Attributes.Add("rel", "stylesheet");
            stylesheetLink.Attributes.Add("type", "text/css");
            Page.Header.Controls.Add(stylesheetLink);

            // initPage and the click handlers run later and rely on these fields. AuthValidate
            // reads ForumId, which stays 0 until this call.
            initQueryString();
            initInterface();
        }

        /// <summary>
        /// 设置界面
        /// </summary>
        private void initInterface()
        {
            LabelUserName.Text = MessageManager.GetValue("PageD0050");
            LabelTitle.Text = MessageManager.GetValue("PageD0051");
            LabelContent.Text = MessageManager.GetValue("PageD0052");
            ButtonCancel.Text = MessageManager.GetValue("PageD0065");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            initPage();
        }

        /// <summary>
        /// 初始化页面数据
        /// </summary>
        private void initPage()
        {
            // Update loads the thread first and refuses anyone but its logged-in author with a
            // Forbidden error. This runs in Page_Load, ahead of postback click events, so a
            // non-author's update never reaches ButtonUpdate_Click.
            if (string.Equals(QueryString_Action, "Update"))
            {
                ButtonInsert.Visible = false;
                ButtonUpdate.Visible = true;
                TextBoxTitle.Visible = true;
                PriteRex.Logic.PostThread.SingleThreadBizProcess singleThreadBizProcess =
                    new PriteRex.Logic.PostThread.SingleThreadBizProcess();
                singleThreadBizProcess.ID = QueryString_ThreadId;
                PriteRex.Logic.PostThread.SingleThreadBizLogic singleThreadBizLogic =
                    new PriteRex.Logic.PostThread.SingleThreadBizLogic();
                PriteRex.Logic.PostThread.SingleThreadBizResult singleThreadBizResult =
                    (PriteRex.Logic.PostThread.SingleThreadBizResult)singleThreadBizLogic.Execute(singleThreadBizProcess);
                if (!ClientInfoContext.Current.UserPrincipal.IsLogined
                    || !string.Equals(singleThreadBizResult.UserName, ClientInfoContext.Current.UserPrincipal.UserName))
                    throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                    {
                        ErrorType = ErrorType.Forbidden
                    };
                // Stored title and content are copied in only on the first request, so on a
                // postback the user's edited text is kept, not replaced.
                if (!IsPostBack)
                {
                    TextBoxContent.Text = singleThreadBizResult.PostContent;
                    TextBoxTitle.Text = singleThreadBizResult.PostTitle;
                }
                TextBoxUserName.Visible = false;
                LabelUserName.Visible = false;
                RequiredFieldValidator3.Enabled = false;
                RangeStringValidator3.Enabled = false;
            }
            else if (string.Equals(QueryString_Action, "Insert"))
            {
                // Insert shows the name box here, but the login check below decides the final
                // state of the name fields in every mode.
                ButtonInsert.Visible = true;
                ButtonUpdate.Visible = false;
                TextBoxTitle.Visible = true;
                TextBoxUserName.Visible = true;
                RequiredFieldValidator1.Enabled = true;
                RangeStringValidator1.Enabled = true;
            }
            else if (string.Equals(QueryString_Action, "Reply"))
            {
                // A reply has no title: the title box, its label and its two validators are turned
                // off, yet ButtonInsert_Click still sends whatever the hidden title box holds.
                ButtonInsert.Visible = true;
                ButtonUpdate.Visible = false;
                TextBoxTitle.Visible = false;
                LabelTitle.Visible = false;
                RequiredFieldValidator1.Enabled = false;
                RangeStringValidator1.Enabled = false;
            }
            else
            {
                // Any other Action value, including one that differs only in letter case, stops
                // the page here.
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.FatalError
                };
            }

            // Logged-in users post under their account, so the name box and its validators are
            // off; anonymous users must type a name.
            if (ClientInfoContext.Current.UserPrincipal.IsLogined)
            {
                LabelUserName.Visible = false;
                TextBoxUserName.Visible = false;
                RequiredFieldValidator3.Enabled = false;
                RangeStringValidator3.Enabled = false;
            }
            else
            {
                LabelUserName.Visible = true;
                TextBoxUserName.Visible = true;
                RequiredFieldValidator3.Enabled = true;
                RangeStringValidator3.Enabled = true;
            }

            // The verify-code box is enabled only when the verify-image setting is on.
            VerifyCodeTextBox1.Enabled = CaSettings.IsBBsUseVerifyImage;
        }

        /// <summary>
        /// 提交操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonInsert_Click(object sender, EventArgs e)
        {
            // Each nickname rule is a case-insensitive regular expression matched anywhere in the
            // name box text. The first hit shows a message with that name and cancels the post.
            // Example: a rule admin matches SuperAdmin1, because the pattern is not anchored. The
            // rules also run for logged-in users, against the hidden box's text.
            foreach (string rule in CaSettings.ForbidsNickName)
            {
                Regex regex = new Regex(rule, RegexOptions.IgnoreCase);
                Match match=regex.Match(TextBoxUserName.Text);
                if(match.Success)
                {
                    WebMessageBox.Show(MessageManager.GetValue("PageD0062", TextBoxUserName.Text));
                    return;
                }
            }
            if (string.Equals(QueryString_Action, "Insert") || string.Equals(QueryString_Action, "Reply"))
            {
                PriteRex.Logic.PostThread.InsertPostThreadBizProcess bizProcess =
                    new PriteRex.Logic.PostThread.InsertPostThreadBizProcess();
                bizProcess.Action = QueryString_Action;
                bizProcess.ForumId = QueryString_ForumId;
                bizProcess.ParentThreadId = QueryString_ParentThreadId;
                bizProcess.PostContent = TextBoxContent.Text;
                // The post time is the server's local clock at the moment of the click.
                bizProcess.PostDatetime = DateTime.Now;
                bizProcess.PostTitle = TextBoxTitle.Text;
                // Logged-in posts take the account name and friendly name; anonymous posts send an
                // empty UserName and the typed nickname.
                if (ClientInfoContext.Current.UserPrincipal.IsLogined)
                {
                    bizProcess.UserName = ClientInfoContext.Current.UserPrincipal.UserName;
                    bizProcess.UserNickName = ClientInfoContext.Current.UserPrincipal.FriendlyName;
                }
                else
                {
                    bizProcess.UserName = string.Empty;
                    bizProcess.UserNickName = TextBoxUserName.Text;
                }
                PriteRex.Logic.PostThread.InsertPostThreadBizLogic bizLogic =
                    new PriteRex.Logic.PostThread.InsertPostThreadBizLogic();
                SYLAREL.BusinessLogic.BizResult bizResult = bizLogic.Execute(bizProcess);
                // On success a message box carries the next URL; on failure the handler ends with
                // no message. Example with ForumId 2, ParentId 15, PageId 3: Insert leads to
                // Page.aspx?PageId=3 and Reply to ForumThread.aspx?ForumId=2&ThreadId=15&PageId=3.
                if (bizResult.Result)
                {
                    if (string.Equals(QueryString_Action, "Insert"))
                        WebMessageBox.Show(
                            MessageManager.GetValue("AdminD0030"),
                            TransitionDefinition_AfterInsert + "?PageId=" + QueryString_PageId);
                    else if (string.Equals(QueryString_Action, "Reply"))
                        WebMessageBox.Show(
                            MessageManager.GetValue("AdminD0030"),
                            TransitionDefinition_AfterReplyUpdate + "?ForumId=" + QueryString_ForumId + "&ThreadId=" + QueryString_ParentThreadId + "&PageId=" + QueryString_PageId);
                    else
                        throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                        {
                            ErrorType = ErrorType.FatalError
                        };
                }
            }
            else
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.FatalError
                };
            }
        }

        /// <summary>
        /// 跟新操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            // Only the thread ID, title and content are sent; forum and author are not part of
            // this request.
            if (string.Equals(QueryString_Action, "Update"))
            {
                PriteRex.Logic.PostThread.UpdatePostThreadBizProcess bizProcess =
                    new PriteRex.Logic.PostThread.UpdatePostThreadBizProcess();
                bizProcess.ID = QueryString_ThreadId;
                bizProcess.PostContent = TextBoxContent.Text;
                bizProcess.PostTitle = TextBoxTitle.Text;
                PriteRex.Logic.PostThread.UpdatePostThreadBizLogic bizLogic =
                    new PriteRex.Logic.PostThread.UpdatePostThreadBizLogic();
                SYLAREL.BusinessLogic.BizResult bizResult = bizLogic.Execute(bizProcess);
                if (bizResult.Result)
                {
                    // The return URL takes ThreadId from the ParentId parameter, not from the
                    // edited ThreadId, and uses the same target page as a reply.
                    WebMessageBox.Show(
                        MessageManager.GetValue("AdminD0030"),
                        TransitionDefinition_AfterReplyUpdate + "?ForumId=" + QueryString_ForumId + "&ThreadId=" + QueryString_ParentThreadId + "&PageId=" + QueryString_PageId);
                }
            }
            else
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                {
                    ErrorType = ErrorType.FatalError
                };
            }
        }

        /// <summary>
        /// 认证校验(查看此插件页面是否与特定的宿主匹配)
        /// </summary>
        /// <param name="hostPagePluginList">宿主页面上生命的插件集合</param>
        /// <returns>true:验证通过</returns>
        public override bool AuthValidate(List<string> hostPagePluginList)
        {
            // Each declared plugin string is tried against a Forum and a Blog pattern for this
            // ForumId. The first match returns true, and an empty list returns false. With ForumId
            // 5, Forum(5), Blog( 5 ) and Forum(5, 20) pass. Forum(50), forum(5) and Forum(5,)
            // fail, because the pattern is anchored and case-sensitive and needs digits after a
            // comma.
            foreach (string plugin in hostPagePluginList)
            {
                Regex regex = new Regex(@"^(Forum\()(\s*" + QueryString_ForumId + "\\s*|\\s*" + QueryString_ForumId + @"\s*[,]\s*[0-9]{1,}\s*)(\))$");
                Match match = regex.Match(plugin);
                if (match.Success) return true;

                regex = new Regex(@"^(Blog\()(\s*" + QueryString_ForumId + "\\s*|\\s*" + QueryString_ForumId + @"\s*[,]\s*[0-9]{1,}\s*)(\))$");
                match = regex.Match(plugin);
                if (match.Success) return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Cancel calls no business logic and returns to the entry page; with PageId 3 it goes to
        /// Page.aspx?PageId=3.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("Page.aspx?PageId=" + QueryString_PageId);
        }      
    }
}
