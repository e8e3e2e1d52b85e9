/*
 * Shows a success or failure result page whose message and color come from the query string.
 * Page_Init fills the link captions from localized resources. Page_Load then reads Result and
 * MessageId, and fails with a page error if Result is not a valid boolean. It writes a green
 * message on success and a red one on failure. The text comes from the resource key in MessageId
 * when one is given, otherwise from the HTML-encoded Message parameter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.Web.Controls;
using PriteRex.Pages;
using SYLAREL.Core;

namespace WebApplication.Contents
{
    public partial class UserRegisterResult : NormalPage
    {
        #region 参数

        /// <summary>
        /// 结果标示
        /// </summary>
        private bool QueryString_Result = false;

        /// <summary>
        /// Message ID  
        /// </summary>
        private string QueryString_MessageId = string.Empty;

        #endregion

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Must run first: it throws before any label is touched when Result is rejected, and
            // it sets the two fields the branches below read.
            initQueryString();

            //在结果的前面
            DisplayLabelResult.Text = MessageManager.GetValue("PageD0026");

            // Success hides the back link and uses green text. Failure shows the back link with
            // red text; for example, ?Result=false&Message=x gives a red x plus the back link.
            if (QueryString_Result)
            {
                HyperLinkBack.Visible = false;

                if (!string.IsNullOrEmpty(QueryString_MessageId))
                {
                    DisplayLabelComment.Text = "<font color=Green>" + MessageManager.GetValue(QueryString_MessageId) + "</font>";                
                }
                else
                {
                    // Fallback when no MessageId is given: the free-text Message parameter is
                    // HTML-encoded before it goes inside the font tag.
                    DisplayLabelComment.Text = "<font color=Green>" + HttpUtility.HtmlEncode(Request.QueryString["Message"]) + "</font>";
                }
            }
            else
            {
                HyperLinkBack.Visible = true;

                if (!string.IsNullOrEmpty(QueryString_MessageId))
                {
                    DisplayLabelComment.Text = "<font color=Red>" + MessageManager.GetValue(QueryString_MessageId) + "</font>";                
                }
                else
                {
                    DisplayLabelComment.Text = "<font color=Red>" + HttpUtility.HtmlEncode(Request.QueryString["Message"]) + "</font>";
                }
            }
        }

        #region Private Method

        /// <summary>
        /// Initializes the interface
        /// </summary>
        private void InitInterface()
        {
            //返回顶部
            HyperLinkTop.Text = "[" + MessageManager.GetValue("PageD0038") + "]";

            //回上页
            HyperLinkBack.Text = "[" + MessageManager.GetValue("PageD0037") + "]";
        }

        /// <summary>
        /// Initialize QueryString Argument
        /// </summary>
        private void initQueryString()
        {
            // Result is required, and anything the validator rejects ends the request with a
            // page-type error instead of rendering.
            if (!SYLAREL.Core.Validate.ValidateBoolean(Request.QueryString["Result"]))
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002")) { ErrorType = SYLAREL.Core.ErrorType.Page };
            }

            QueryString_Result = Convert.ToBoolean(Request.QueryString["Result"]);

            // May be null or empty, in which case Page_Load falls back to the Message parameter.
            QueryString_MessageId = Request.QueryString["MessageId"];
        }

        #endregion
    }
}
