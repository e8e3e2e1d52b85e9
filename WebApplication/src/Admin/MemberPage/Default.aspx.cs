/*
 * Builds a menu of links, one per supported language, each opening MemberPageEditor.aspx with that
 * language code as TargetCulture, and sets the page caption from the message resources. The menu
 * is built only on the first request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WebApplication.Admin.MemberPage
{
    public partial class Default : PriteRex.Pages.SecurityPage
    {
        private const string TransitionDefinition_Postback = "MemberPageEditor.aspx";

        protected void Page_Init(object sender, EventArgs e)
        {
            this.InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.MenuTable1.InitTable(SYLAREL.Web.Controls.MenuTableDisplayType.BusinessList);
                this.MenuTable1.TurnBackNumber = 10;
                // Rows are sized for ten links per row plus one: with 25 languages, 25 / 10 + 1
                // gives 3 rows, and with 30 it gives 4.
                this.MenuTable1.RowCount = PriteRex.SupportCulture.LanguageList.Count / this.MenuTable1.TurnBackNumber + 1;

                SYLAREL.Web.Controls.HyperLink hpl;
                foreach (string lang in PriteRex.SupportCulture.LanguageList)
                {
                    hpl = new SYLAREL.Web.Controls.HyperLink();
                    // The link shows the language's text form, while the URL carries the raw code.
                    hpl.Text = PriteRex.SupportCulture.ConvertCodeToText(lang);
                    hpl.NavigateUrl= "MemberPageEditor.aspx?TargetCulture=" + lang;

                    this.MenuTable1.AddControl(hpl);
                }
                
                this.MenuTable1.Flush();
            }
        }

        private void InitInterface()
        {
            this.DisplayLabel2.Text = SYLAREL.Core.MessageManager.GetValue("AdminD0012");
        }
    }
}
