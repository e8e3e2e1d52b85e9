/*
 * Questionnaire admin menu page whose only work is to set localized text on its two links during
 * init.
 */
using System;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using PriteRex.Pages;
using PriteRex;

namespace WebApplication.Admin.Questionnaire
{
    public partial class Default : SecurityPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            InitInterface();
        }

        /// <summary>
        /// Nothing is needed here, because the link texts are set in Page_Init on every request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitInterface()
        {
            HyperLinkNewsLetter.Text = MessageManager.GetValue("AdminD0198");
            HyperLinkSettings.Text = MessageManager.GetValue("AdminD0103");
        }
    }
}
