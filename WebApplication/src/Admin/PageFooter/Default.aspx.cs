/*
 * Builds a vertical menu with one link per supported language, and each link opens the footer
 * editor with that language code in the TargetCulture query string. Page_Init sets the label text
 * from message resources. On the first request only, Page_Load initialises SupportCulture before
 * reading its language list, fills MenuTable1, and then calls Flush.
 */
using System;
using SYLAREL.BusinessLogic;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.Core;
using SYLAREL.Web.Controls;

namespace WebApplication.Admin.PageFooter
{
    /// <summary>
    /// 19.1 设置页脚
    /// </summary>
    public class Default : SecurityPage
    {
        private const string TransitionDefinition_Postback = "PageFooterEditor.aspx";

        protected Label DisplayLabel2;
        protected MenuTable MenuTable1;

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip the rebuild, so the menu is built only on the first request.
            if (!IsPostBack)
            {
                SupportCulture.Init();
                this.MenuTable1.InitTable(MenuTableDisplayType.VerticalRow);
                this.MenuTable1.TurnBackNumber = 10;
                // The row count is integer division plus one. For example, 25 languages give 25 /
                // 10 + 1 = 3 rows.
                this.MenuTable1.RowCount = SupportCulture.LanguageList.Count / this.MenuTable1.TurnBackNumber + 1;

                foreach (string language in SupportCulture.LanguageList)
                {
                    HyperLink hyperLink = new HyperLink();
                    hyperLink.Text = SupportCulture.ConvertCodeToText(language);
                    // The code from LanguageList is appended unchanged, so the editor receives the
                    // same code SupportCulture listed.
                    hyperLink.NavigateUrl = TransitionDefinition_Postback + "?TargetCulture=" + language;
                    this.MenuTable1.AddControl(hyperLink);
                }

                this.MenuTable1.Flush();
            }
        }

        private void InitInterface()
        {
            this.DisplayLabel2.Text = MessageManager.GetValue("AdminD0012");
        }
    }
}
