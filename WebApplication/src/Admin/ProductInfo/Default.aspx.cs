/*
 * Lists every supported culture as a link to that culture's product function page. The links are
 * laid out in a horizontal menu table, built once on the first load.
 */
using System;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using PriteRex.Menu;
using PriteRex.Pages;
using PriteRex;

namespace WebApplication.Admin.ProductInfo
{
    /// <summary>
    /// 后台主页面
    /// </summary>
    public partial class Default : SecurityPage
    {
        /// <summary>
        /// Typed access to the master page; the cast works only while the page uses AdminHead.
        /// </summary>
        public new AdminHead Master
        {
            get { return (AdminHead)base.Master; }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SupportCulture.Init();
                MenuTable1.InitTable(MenuTableDisplayType.Horizontal);

                // Ten links fill a row before the table wraps to the next one.
                MenuTable1.TurnBackNumber = 10;
                // Rows are count / 10 + 1 with integer division. For example, 9 cultures give 1
                // row, 10 give 2 and 25 give 3.
                MenuTable1.RowCount = SupportCulture.LanguageList.Count / MenuTable1.TurnBackNumber + 1;


                foreach (string culture in SupportCulture.LanguageList)
                {
                    HyperLink h = new HyperLink();
                    h.Text = SupportCulture.ConvertCodeToText(culture);
                    // The culture code travels as TargetCulture, which the destination pages
                    // require and check.
                    h.NavigateUrl = "FunctionPage.aspx?TargetCulture=" + culture;
                    MenuTable1.AddControl(h);
                }

                // Called after all links are added, so the table is finished with every culture in
                // it.
                MenuTable1.Flush();
            }
        }


        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitInterface()
        {
            DisplayLabel2.Text = MessageManager.GetValue("AdminD0012");
        }
    }
}
