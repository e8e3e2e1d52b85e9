/*
 * Renders the access-denied error page in the culture named by the culture query value, falling
 * back to CaSettings.AdminCulture when none is given. That culture sets the message language
 * through MessageManager.CultureTarget when none is chosen yet. It also decides whether the login
 * and top links point at the site root or at a culture-prefixed path.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PriteRex;
using SYLAREL.Web.Controls;
using SYLAREL.Core;
using PriteRex.Pages;

namespace WebApplication.Common.ErrorPage
{
    public class _403 : NormalPage
    {
        protected SYLAREL.Web.Controls.Label LabelMessage;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkLogin;
        protected SYLAREL.Web.Controls.HyperLink HyperLinkTop;

        /// <summary>
        /// クエリーストリング。文化情報が含まれます。
        /// </summary>
        private string QueryString_Culture = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Must run before InitInterface, which may build a CultureInfo from
            // QueryString_Culture.
            initQueryString();
            InitInterface();

            //初期ページ
            if (string.Equals(QueryString_Culture, CaSettings.PageDefaultCulture))
            {
                this.HyperLinkLogin.NavigateUrl = "~/UserLogin.aspx";
                this.HyperLinkTop.NavigateUrl = "~/";
            }
            //文化情報付きページ
            else
            {
                // For the culture en-US the links become ~/en-US/UserLogin.aspx and ~/en-US.
                this.HyperLinkLogin.NavigateUrl = "~/" + QueryString_Culture + "/UserLogin.aspx";
                this.HyperLinkTop.NavigateUrl = "~/" + QueryString_Culture;
            }
        }

        /// <summary>
        /// 翻訳されたメッセージを表示する処理。フォーマットを行った上でメッセージを取得して画面に表示します。
        /// </summary>
        private void InitInterface()
        {
            // A CultureTarget that is already set with a name is kept, so the query culture
            // applies only when none has been chosen.
            if (MessageManager.CultureTarget == null ||
                String.IsNullOrEmpty(MessageManager.CultureTarget.Name))
                MessageManager.CultureTarget = new CultureInfo(QueryString_Culture);

            // 本来の意味とは異なりますが、共通処理に入るので行は、「PageD0064」の文言表現を
            // そのまま流用しています。
            this.LabelMessage.Text = MessageManager.GetValue("PageD0064");

            // 本来の意味とは異なりますが、共通処理に入るので行は、ログインボタンと同じ表現を
            // そのまま利用しています。
            this.HyperLinkLogin.Text = "[" + MessageManager.GetValue("UserLoginS0003") + "]";

            this.HyperLinkTop.Text = "[" + MessageManager.GetValue("PageD0038") + "]";
        }

        /// <summary>
        /// クエリーストリングの初期化を行います。
        /// </summary>
        private void initQueryString()
        {
            // Requestオブジェクトから、文化情報を取得して、クエリーストリングに格納します。
            QueryString_Culture = Request.QueryString["culture"];

            // A missing or empty value falls back to the admin culture; a non-empty value must be
            // supported, or the page throws.
            if (!String.IsNullOrEmpty(QueryString_Culture))
            {
                // 利用できないカルチャがJ静的された時に、クエリー修正のためエラーページを出力します。
                if (!SupportCulture.IsSupport(QueryString_Culture))
                {
                    throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                    { ErrorType = SYLAREL.Core.ErrorType.ContrabandInformation };
                }
            }
            else
            {
                QueryString_Culture = CaSettings.AdminCulture;
            }
        }
    }
}
