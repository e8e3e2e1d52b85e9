/*
 * Lists the site's supported cultures, each with a delete button that removes that culture's
 * folder, and fills a selector with every culture .NET knows. Page_Load rebuilds the table and its
 * buttons on every request, postbacks included. That way the dynamically created buttons exist
 * again when their Click event is raised.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using SYLAREL;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using SYLAREL.IO;
using SYLAREL.Web.Controls;
using SYLAREL.Web;

using PriteRex;
using PriteRex.Logic;
using PriteRex.Pages;
using PriteRex.Controls;

using WebApplication.WebParts;

namespace WebApplication.Admin.Settings
{
    public partial class CultureManagement : SecurityPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //初始化界面
            this.MenuTableCurrentCultureList.InitTable(MenuTableDisplayType.Turn);
            this.MenuTableCurrentCultureList.TurnBackNumber = 2;

            // Each culture adds its display text and then its delete button; the culture code
            // travels in the button's UserDatas for the click handler to read.
            foreach (string culture in SupportCulture.LanguageList)
            {
                this.MenuTableCurrentCultureList.AddContex(SupportCulture.ConvertCodeToText(culture));
                ValidatorButton deleteButton = new ValidatorButton();
                deleteButton.Text = MessageManager.GetValue("AdminD0031");
                deleteButton.UserDatas["culturecode"] = culture;
                deleteButton.Click += new EventHandler(deleteButton_Click);
                this.MenuTableCurrentCultureList.AddControl(deleteButton);
            }
            // Flush runs once, after all rows have been added.
            this.MenuTableCurrentCultureList.Flush();
            this.SelectCulture1.ViewText = MessageManager.GetValue("AdminN0008");
            foreach (CultureInfo cultrueInfo in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                // The selector shows each culture's native name and submits its name, for example
                // ja-JP.
                this.SelectCulture1.AddItem(cultrueInfo.NativeName, cultrueInfo.Name);
            }
        }
        protected void deleteButton_Click(object sender, EventArgs e)
        {
            // The culture's folder, where the site serves its pages (~/ja-JP for ja-JP).
            DirectoryIO.DeleteFolder(Server.MapPath("~/" + ((ValidatorButton)sender).UserDatas["culturecode"]), true);
        }
        protected void CustomButtonAppend_Click(object sender, EventArgs e)
        {
            // Shows the selected culture code in a message box.
            WebMessageBox.Show(this.SelectCulture1.SelectedValue);
        }
    }
}
