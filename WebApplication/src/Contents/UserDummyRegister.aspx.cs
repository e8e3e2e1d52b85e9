/*
 * Declares the page's e-mail text box and submit button as fields. Page_Load is empty, so this
 * class does nothing on load.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PriteRex;
using PriteRex.Pages;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Web.Controls;

namespace WebApplication.Contents
{
    /// <summary>
    /// 1.21 Dummy用户注册画面
    /// </summary>
    public class UserDummyRegister : NormalPage
    {
        protected SYLAREL.Web.Controls.TextBox CustomTextBoxEmail;
        protected SYLAREL.Web.Controls.ValidatorButton CustomButtonSubmit;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
