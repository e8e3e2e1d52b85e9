/*
 * When the address carries no culture, Init registers a startup script that sends the browser to
 * the folder of its language, or else to the default culture's folder. When the address has a
 * culture, Load gets that culture's top page ID from the business logic and redirects to Page.aspx
 * with it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PriteRex.Pages;
using PriteRex;
using PriteRex.Logic.Page;
using SYLAREL.BusinessLogic;

namespace WebApplication.Contents
{
    public partial class Default : NormalPage
    {
        public new ContentsMasterPage Master { get { return (ContentsMasterPage)((System.Web.UI.Page)this).Master; } }

        protected void Page_Init(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SupportCulture.GetCultureFromUrl()))
            {
                string scriptText =
                    @"
    <script language=""javascript"" type=""text/javascript"">
         if (navigator.appName == 'Netscape')
             var language = navigator.language;
         else
             var language = navigator.browserLanguage;

                switch (language)
                {
";
                // The default culture is left to the default branch, and every other language gets
                // a case keyed on the part before its hyphen: en-US gives case 'en', which leads
                // to en-US/Default.aspx. Two codes with the same prefix give two equal labels, and
                // the first listed wins.
                foreach (string item in SupportCulture.LanguageList)
                {
                    if (string.Equals(item, CaSettings.PageDefaultCulture))
                    {
                        continue;
                    }

                    scriptText += @"
                    case '" + item.Split(new char[] { '-' })[0] + @"':
                        document.location.href = '" + item + @"/Default.aspx';
                    break;
            ";
                }
                scriptText += @"
                    default:
                        document.location.href = '" + CaSettings.PageDefaultCulture + @"/Default.aspx';
                        break;
                }
            </script>";

                // The fixed key "startup" lets the script be registered only once for this page
                // type.
                ClientScript.RegisterStartupScript(this.GetType(), "startup", scriptText);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Get TOP Page ID
            GetTopPageBizProcess process = new GetTopPageBizProcess();
            string culture = SupportCulture.GetCultureFromUrl();
            if (string.IsNullOrEmpty(culture))
            {
                // Without a culture in the address the page is sent with the script of Page_Init,
                // which takes the browser to its language's folder, else to the default culture's.
                return;
            }
            else
            {
                process.Culture = SupportCulture.GetCultureFromUrl();
            }

            GetTopPageBizLogic logic = new GetTopPageBizLogic();
            BizResult bizResult = logic.Execute(process);

            // The top page ID comes back in ResultData and becomes the PageID query value.
            Response.Redirect("Page.aspx?PageID=" + bizResult.ResultData.ToString());
        }
    }
}
