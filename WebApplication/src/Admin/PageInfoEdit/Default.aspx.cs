/*
 * Lists every supported language as a link to PageInfoManager.aspx, passing the language code as
 * TargetCulture. The label text is set on every request. The culture list is initialised and the
 * menu table filled only on the first load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SYLAREL.Core;
using SYLAREL.Web.Controls;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.BusinessLogic;
using SYLAREL.Log;

namespace WebApplication.Admin.PageInfoEdit
{
    /// <summary>
    /// 本机能支持的语言列表，管理页面输入内容的语言
    /// </summary>
    public partial class Default : SecurityPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            InitInterface();

            if (!this.IsPostBack)
            {
                PriteRex.SupportCulture.Init();

                MenuTable1.InitTable(MenuTableDisplayType.Ndisplay);
                MenuTable1.TurnBackNumber = 10;
                // Ten links go on each row, and one row is added on top of the integer quotient.
                // For example, 23 languages gives 23 / 10 + 1 = 3 rows, and 20 languages also
                // gives 3.
                MenuTable1.RowCount = PriteRex.SupportCulture.LanguageList.Count / MenuTable1.TurnBackNumber + 1;

                foreach (string lan in PriteRex.SupportCulture.LanguageList)
                {
                    SYLAREL.Web.Controls.HyperLink hyperLinkOne = new SYLAREL.Web.Controls.HyperLink();
                    // The link shows the readable name of the language, while the URL carries the
                    // raw code.
                    hyperLinkOne.Text = PriteRex.SupportCulture.ConvertCodeToText(lan);
                    hyperLinkOne.NavigateUrl = "PageInfoManager.aspx?TargetCulture=" + lan;
                    MenuTable1.AddControl(hyperLinkOne);
                }

                // Called once, after every link has been added to the table.
                MenuTable1.Flush();
            }
        }

        private void InitInterface()
        {
            DisplayLabel2.Text = MessageManager.GetValue("AdminD0012");
        }
    }//public partial class Default : SecurityPage
}
