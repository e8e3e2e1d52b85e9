/*
 * Renders the member top page: labels are set in Page_Init, and Page_Load shows cached top-page
 * content for the culture taken from the URL.
 */
using System;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.Core;
using SYLAREL.Web.Controls;

namespace WebApplication.Contents
{
    public partial class MemberPage : NormalMemberPage
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            initInterface();
        }

        /// <summary>
        /// ページのロード時イベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントの引数</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            string culture = SupportCulture.GetCultureFromUrl();

            // An empty culture from the URL falls back to the default page culture.
            culture = String.IsNullOrEmpty(culture) ? CaSettings.PageDefaultCulture : culture;

            // When no content is cached for the culture, the label keeps its markup text.
            if (CaContext.Current.MemberTopPage.ContainsKey(culture))
                LabelContents.Text = CaContext.Current.MemberTopPage[culture];
        }

        private void initInterface()
        {
            HyperLinkChangePassword.Text = MessageManager.GetValue("UserLoginS0055");
            HyperLinkEditInfo.Text = MessageManager.GetValue("UserLoginS0054");
            HyperLinkSchedue.Text = MessageManager.GetValue("ScheduleD0008");
            LabelProfile.Text = MessageManager.GetValue("UserLoginS0059");
            LabelMemberFunc.Text = MessageManager.GetValue("UserLoginS0060");
        }
    }
}
