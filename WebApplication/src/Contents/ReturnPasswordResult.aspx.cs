/*
 * Issues a new password from a reset link. The Code query value is decrypted with DesCryptogram to
 * get the user name, and both are sent to ForgotPasswordBizLogic with the MD5 hash of a freshly
 * generated password. On success the plain password is shown on the page; otherwise the result
 * label is hidden and an expiry message takes the password's place. The reset runs on every load
 * of the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYLAREL.Core;
using SYLAREL.Web.Controls;
using SYLAREL.BusinessLogic;
using PriteRex;
using PriteRex.Pages;
using PriteRex.Logic.UserInfo;
using SYLAREL.Security;

namespace WebApplication.Contents
{
    public class ReturnPasswordResult : NormalPage
    {
        protected SYLAREL.Web.Controls.Label LabelResult;
        protected SYLAREL.Web.Controls.Label LabelPassword;

        /// <summary>
        /// クエリーストリング。コードが含まれます。
        /// </summary>
        private string QueryString_Code = string.Empty;
        private string QueryString_UserName = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            initQueryString();
            resetPassword();
        }

        /// <summary>
        /// パスワードの再発行を行います。
        /// </summary>
        private void resetPassword()
        {
            // Built from GuidUtility's random string and random number; only this plain form is
            // displayed, and only its hash is sent to the business logic.
            string newPassword = GuidUtility.RandomString(2) + GuidUtility.RandomNumber(10000, 99999);

            ForgotPasswordBizProcess processParm = new ForgotPasswordBizProcess();
            processParm.UserName = QueryString_UserName;
            processParm.Password = Md5Cryptogram.Md5Hash(newPassword);
            // The code is sent as received, alongside the user name decrypted from it.
            processParm.Code = QueryString_Code;

            ForgotPasswordBizLogic bizlogic = new ForgotPasswordBizLogic();
            BizResult result = bizlogic.Execute(processParm);

            if (result.Result == true)
            {
                LabelPassword.Text = newPassword;
            }
            else
            {
                // On failure the result label is hidden and LabelPassword carries the expiry
                // notice instead of a password.
                LabelResult.Visible = false;
                LabelPassword.Text = "コードの利用期間が切れました。パスワードの再発行ができません。";
            }
        }

        /// <summary>
        /// クエリーストリングの初期化を行います。
        /// </summary>
        private void initQueryString()
        {
            if (!SYLAREL.Core.Validate.ValidataRequired(Request.QueryString["Code"]))
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                { ErrorType = SYLAREL.Core.ErrorType.ContrabandInformation };

            this.QueryString_Code = Request.QueryString["Code"];

            try
            {
                // Any exception from decryption, such as a code that is not valid ciphertext,
                // becomes the same ContrabandInformation exception as a missing code.
                QueryString_UserName = DesCryptogram.Decrypt(QueryString_Code);
            }
            catch
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0002"))
                { ErrorType = SYLAREL.Core.ErrorType.ContrabandInformation };
            }
        }
    }
}
