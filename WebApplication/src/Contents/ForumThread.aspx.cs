/*
 * Shows one forum or blog thread with its replies, rendering each post through an HTML template
 * into a MenuTable. The forum, thread and page ids are parsed from the query string in Page_Init
 * and again in Page_Load. AuthValidate matches the host page's plugin definitions against the
 * forum id and records "Forum" or "Blog" in ViewState, and initPage reads that value to choose the
 * template for the opening post. Admin-group users get a delete button before each post, and its
 * click handler deletes that entry and redirects.
 */
namespace WebApplication.Contents
{
    using System;
    using System.Web;
    using System.Web.UI.HtmlControls;
    using PriteRex;
    using PriteRex.Logic.PostThread;
    using SYLAREL.BusinessLogic;
    using SYLAREL.Core;
    using SYLAREL.IO;
    using SYLAREL.Web.Controls;
    using System.Data;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using PriteRex.Pages;

    public partial class ForumThread : PluginFunctionPage
    {
        private const string TransitionDefinition_OperationResult = "Default.aspx";

        /// <summary>
        /// 论坛编号 
        /// </summary>
        private int QueryString_ForumId = 0;

        /// <summary>
        /// 帖子编号
        /// </summary>
        private int QueryString_ThreadId = 0;

        /// <summary>
        /// Page编号 
        /// </summary>
        private int QueryString_PageId = 0;

        /// <summary>
        /// ForumId and ThreadId are checked with the two-argument ValidateInteger, while PageId
        /// uses the one-argument overload. Any failure throws a SylarelException typed as a
        /// parameter error with the AdminE0002 message.
        /// </summary>
        private void initQueryString()
        {

            if (!SYLAREL.Core.Validate.ValidateInteger(base.Request.QueryString["ForumId"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ParameterException };
            }

            // Convert.ToInt32 turns a null string into 0, so an absent parameter that passes
            // validation becomes id 0.
            this.QueryString_ForumId = Convert.ToInt32(base.Request.QueryString["ForumId"]);

            if (!SYLAREL.Core.Validate.ValidateInteger(base.Request.QueryString["ThreadId"], true))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ParameterException };
            }

            this.QueryString_ThreadId = Convert.ToInt32(base.Request.QueryString["ThreadId"]);

            if (!SYLAREL.Core.Validate.ValidateInteger(base.Request.QueryString["PageId"]))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = ErrorType.ParameterException };
            }

            this.QueryString_PageId = Convert.ToInt32(base.Request.QueryString["PageId"]);

        }

        protected void Page_Init(object sender, EventArgs e)
        {
            HtmlLink cssHtmlLink = new HtmlLink();
            cssHtmlLink.Href = CaSettings.SkinDirectory + "Forum.css";
            cssHtmlLink.Attributes.Add("rel", "stylesheet");
            cssHtmlLink.Attributes.Add("type", "text/css");
            this.Page.Header.Controls.Add(cssHtmlLink);

            this.initInterface();
            // Parsing here means the ids already hold values during the init stage, before
            // Page_Load parses them again.
            this.initQueryString();
        }

        #region 事件

        protected void Page_Load(object sender, EventArgs e)
        {
            // The query string does not change within a request, so this second parse yields the
            // same values as the one in Page_Init.
            this.initQueryString();

            // The reply link passes the thread id as ParentId, e.g. PageId 3, ForumId 5 and
            // ThreadId 12 give "PushlishThread.aspx?Action=Reply&PageId=3&ForumId=5&ParentId=12".
            this.HyperLinkPostThread.NavigateUrl = "PushlishThread.aspx?Action=Reply&PageId=" + QueryString_PageId + "&ForumId=" + this.QueryString_ForumId + "&ParentId=" + this.QueryString_ThreadId;
            this.initPage();
        }



        /// <summary>
        /// The first element of DataList is rendered as the opening post and every later one as a
        /// reply, so the order returned by the business logic decides which post gets the parent
        /// template.
        /// </summary>
        private void initPage()
        {
            OneThreadBizProcess parm = new OneThreadBizProcess();
            parm.ThreadId = QueryString_ThreadId;

            OneThreadBizLogic biz = new OneThreadBizLogic();

            OneThreadBizResult result = (OneThreadBizResult)biz.Execute(parm);

            MenuTable.InitTable(MenuTableDisplayType.TextLeft);

            if (ClientInfoContext.Current.UserPrincipal.UserGroup == CaSettings.AdminPageUserGroup)
            {
                // Admins need one cell for the delete button and one for the post, plus one extra;
                // with 4 posts that is 4*2+1 = 9 rows, against 4+1 = 5 for other users.
                MenuTable.RowCount = result.DataList.Count * 2 + 1;
            }
            else
            {
                MenuTable.RowCount = result.DataList.Count + 1;
            }

            MenuTable.TurnBackNumber = 1;
            MenuTable.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            MenuTable.CssClass = "AdminTable";

            // The reply template is read once and reused for every post after the first; the
            // parent templates are read inside the loop on its first pass.
            string threadTemplateString = HttpContext.Current.Server.MapPath("~/bin/BuiltinPlugin/Template/OneThread.html");

            string messageString = FileIO.ReadWholeFile(threadTemplateString);

            int internalCounter = 1;

            foreach (OneThreadBizResultElement oneThreadelement in result.DataList)
            {
                if (ClientInfoContext.Current.UserPrincipal.UserGroup == CaSettings.AdminPageUserGroup)
                {
                    Button delButton = new Button();
                    delButton.ConfirmMessage = MessageManager.GetValue("AdminD0037");
                    delButton.Text = MessageManager.GetValue("AdminD0031");
                    // Because initPage runs in Page_Load on every request, postbacks included, the
                    // button is rebuilt with this handler each time, which lets its Click event
                    // fire.
                    delButton.Click += new EventHandler(delButton_Click);
                    delButton.UserDatas["ID"] = oneThreadelement.ID.ToString();
                    // A post with ParentThreadId 0 is the thread's opening post, so "True" here
                    // later sends the user back to the page listing after a delete.
                    delButton.UserDatas["IsParent"] = (oneThreadelement.ParentThreadId == 0).ToString();

                    this.MenuTable.AddControl(delButton);
                }


                Label label = new Label();

                if (internalCounter == 1)
                {
                    // When AuthValidate never stored "Forum", including when ViewState holds
                    // nothing, the blog template is used.
                    if (Object.Equals(ViewState["DisplayType"], "Forum"))
                    {
                        string parentThreadTemplateString = HttpContext.Current.Server.MapPath("~/bin/BuiltinPlugin/Template/ForumParentThread.html");
                        string parentThreadMessageString = FileIO.ReadWholeFile(parentThreadTemplateString);

                        // The forum template receives ten arguments: the author, shown with a
                        // PageD0053 prefix when UserName is empty and PageD0054 otherwise; the
                        // encoded title followed by a rule; the date; the content; two message
                        // texts; the page, forum and thread ids; and the reply text.
                        label.Text = string.Format(
                            parentThreadMessageString,
                            (string.IsNullOrEmpty(oneThreadelement.UserName) ? "[" + MessageManager.GetValue("PageD0053") + "]" : "[" + MessageManager.GetValue("PageD0054") + "]") + HttpUtility.HtmlEncode(oneThreadelement.UserNickName),
                            HttpUtility.HtmlEncode(oneThreadelement.PostTitle) + "<hr />",
                            oneThreadelement.PostDatetime,
                            oneThreadelement.PostContent,
                            MessageManager.GetValue("PageD0048"),
                            MessageManager.GetValue("PageD0049"),
                            QueryString_PageId,
                            QueryString_ForumId,
                            QueryString_ThreadId,
                            MessageManager.GetValue("PageD0047")
                            );
                    }
                    else
                    {
                        string parentThreadTemplateString = HttpContext.Current.Server.MapPath("~/bin/BuiltinPlugin/Template/BlogParentThread.html");
                        string parentThreadMessageString = FileIO.ReadWholeFile(parentThreadTemplateString);

                        label.Text = string.Format(
                            parentThreadMessageString,
                            (string.IsNullOrEmpty(oneThreadelement.UserName) ? "[" + MessageManager.GetValue("PageD0053") + "]" : "[" + MessageManager.GetValue("PageD0054") + "]") + HttpUtility.HtmlEncode(oneThreadelement.UserNickName),
                            HttpUtility.HtmlEncode(oneThreadelement.PostTitle),
                            oneThreadelement.PostDatetime,
                            oneThreadelement.PostContent,
                            MessageManager.GetValue("PageD0048"),
                            MessageManager.GetValue("PageD0049"),
                            QueryString_PageId,
                            QueryString_ForumId,
                            QueryString_ThreadId,
                            MessageManager.GetValue("PageD0047")
                            );
                    }

                }
                else
                {
                    // Replies use the six-argument template with an empty title slot.
                    label.Text = string.Format(
                    messageString,
                    (string.IsNullOrEmpty(oneThreadelement.UserName) ? "[" + MessageManager.GetValue("PageD0053") + "]" : "[" + MessageManager.GetValue("PageD0054") + "]") + HttpUtility.HtmlEncode(oneThreadelement.UserNickName),
                    "",
                    oneThreadelement.PostDatetime,
                    oneThreadelement.PostContent,
                    MessageManager.GetValue("PageD0048"),
                    MessageManager.GetValue("PageD0049")
                    );
                }

                this.MenuTable.AddControl(label);
                internalCounter++;
            }

            // Rows are only emitted once all controls have been added, so Flush has to come after
            // the loop.
            MenuTable.Flush();
        }

        /// <summary>
        /// Deletes the post whose ID the clicked button carries. On success it shows AdminD0030 and
        /// goes to Page.aspx for the current PageId when the post was a parent, or reloads the
        /// current URL for a reply; a failed delete shows nothing.
        /// </summary>
        protected void delButton_Click(object sender, EventArgs e)
        {
            DeletePostThreadBizProcess bizProcess = new DeletePostThreadBizProcess();

            bizProcess.ID = ((sender as Button)).UserDatas["ID"];

            DeletePostThreadBizLogic bizLogic = new DeletePostThreadBizLogic();

            BizResult bizResult = bizLogic.Execute(bizProcess);
            if (bizResult.Result)
            {
                WebMessageBox.Show(MessageManager.GetValue("AdminD0030"), Convert.ToBoolean((sender as Button).UserDatas["IsParent"]) ? "Page.aspx?PageId=" + this.QueryString_PageId : HttpContext.Current.Request.Url.ToString());
            }
        }

        #endregion

        private void initInterface()
        {
            HyperLinkPostThread.Text = MessageManager.GetValue("PageD0047");
        }

        #region 权限验证相关

        /// <summary>
        /// For ForumId 5, "Forum(5)" and "Forum( 5 , 12 )" match, but "Forum(51)" and "Forum(05)"
        /// do not. The first definition that matches either pattern returns true, and an empty list
        /// or no match returns false.
        /// </summary>
        public override bool AuthValidate(List<string> hostPagePluginList)
        {
            foreach (string pluginDefinitionString in hostPagePluginList)
            {
                Regex regex = new Regex(@"^(Forum\()(\s*" + this.QueryString_ForumId + @"\s*|\s*" + this.QueryString_ForumId + @"\s*[,]\s*[0-9]{1,}\s*)(\))$");
                Match match = regex.Match(pluginDefinitionString);
                if (match.Success)
                {
                    // This ViewState value is what initPage later reads to pick the forum or blog
                    // template.
                    this.ViewState["DisplayType"] = "Forum";
                    return true;
                }

                regex = new Regex(@"^(Blog\()(\s*" + this.QueryString_ForumId + @"\s*|\s*" + this.QueryString_ForumId + @"\s*[,]\s*[0-9]{1,}\s*)(\))$");
                match = regex.Match(pluginDefinitionString);
                if (match.Success)
                {
                    this.ViewState["DisplayType"] = "Blog";
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
