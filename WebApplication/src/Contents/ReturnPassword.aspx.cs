/*
 * Lets a user regain access to an account by one of two paths on the same page. The e-mail path
 * checks that the entered ID exists and loads the user's details. If a PC mail address is on file,
 * it encrypts the ID into a code, stores that code, and mails a link carrying it to
 * ReturnPasswordResult.aspx. The secret-question path loads details for the entered name and
 * compares the chosen question and the answer. On a match it stores the encrypted name as a code
 * and redirects straight to that page with it. Failures go to UserOperateResult.aspx with
 * Result=false and a message ID, or show a message box.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SYLAREL.BusinessLogic;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.Web.Controls;
using SYLAREL.Web.Validator;
using PriteRex.Utility;
using PriteRex.Pages;
using PriteRex.Logic.UserShoppingInfo;
using PriteRex.Logic.UserInfo;
using PriteRex.Logic.ReturnPassword;

namespace WebApplication.Contents
{
    /// <summary>
    /// 返回密碼
    /// </summary>
    public partial class ReturnPassword : NormalPage
    {
        #region TransitionDefinition

        /// <summary>
        /// 操作結果。
        /// </summary>
        private const string TransitionDefinition_OperationResult = "UserOperateResult.aspx";

        /// <summary>
        /// 密碼重置。
        /// </summary>
        private string TransitionDefinition_Postback = "ReturnPasswordResult.aspx";

        #endregion

        #region Event Handlers

        /// <summary>
        /// Captions are set during Init, so they are filled on every request, including postbacks,
        /// before the click handlers run.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            initInterface();
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region 画面初始化
        /// <summary>
        /// Every caption comes from MessageManager by key, and LabelUserIDDes and LabelUserName
        /// share one key, so they show the same text.
        /// </summary>
        private void initInterface()
        {
            LabelAnswer.Text = MessageManager.GetValue("UserLoginS0028");
            LabelQuestion.Text = MessageManager.GetValue("UserLoginS0027");
            LabelTitle.Text = MessageManager.GetValue("UserLoginS0026");
            LabelUserIDDes.Text = MessageManager.GetValue("UserLoginS0001");
            LabelUserName.Text = MessageManager.GetValue("UserLoginS0001");
            ButtonByEmail.Text = MessageManager.GetValue("UserLoginS0014");
            ButtonSubmit.Text = MessageManager.GetValue("UserLoginS0029");
            DisplayLabelDetails.Text = MessageManager.GetValue("UserLoginS0013");
        }
        #endregion

        #region Event Handlers

        protected void ButtonByEmail_Click(object sender, EventArgs e)
        {
            UserExistCheckBizProcess process = new UserExistCheckBizProcess();
            process.UserID = this.TextBoxUserId.Text;
            UserExistCheckBizLogic bizLogic = new UserExistCheckBizLogic();

            BizResult rs = bizLogic.Execute(process);

            // A missing user here and a user without a mail address below both redirect with the
            // same message ID, so the result page cannot tell the two cases apart.
            if (!rs.Result)
            {
                Response.Redirect(TransitionDefinition_OperationResult + "?Result=false&MessageId=" + "UserLoginS0046");
                return;
            }

            //根据登陸IDを取得、邮箱のアドレスを導く
            GetUserDetailsBizProcess process1 = new GetUserDetailsBizProcess();
            process1.UserID = this.TextBoxUserId.Text;

            GetUserDetailsBizLogic bizLogic1 = new GetUserDetailsBizLogic();

            GetUserDetailsBizResult rs1 = (GetUserDetailsBizResult)bizLogic1.Execute(process1);

            if (string.IsNullOrEmpty(rs1.PCMail))
            {
                Response.Redirect(TransitionDefinition_OperationResult + "?Result=false&MessageId=" + "UserLoginS0046");
                return;
            }

            // The encrypted user ID is both the code stored in the database and the Code value in
            // the mailed link.
            string code = DesCryptogram.Encrypt(this.TextBoxUserId.Text);

            insertCodeToDatabase(code);

            string strMail = rs1.PCMail;//邮箱アドレス

            //邮件の内容
            string strMessage = MessageManager.GetValue("UserLoginS0052", this.TextBoxUserId.Text, HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/ReturnPasswordResult.aspx?Code=" + code);

            //邮件発送
            PriteRex.Utility.MailUtil email = new PriteRex.Utility.MailUtil();
            email.SendMailToMember(strMail, MessageManager.GetValue("UserLoginS0047"), strMessage);

            Response.Redirect(TransitionDefinition_OperationResult + "?Result=true&MessageId=" + "UserLoginS0053");

        }

        protected void ButtonSubmit_Click(object sender, EventArgs e)
        {
            GetUserDetailsBizProcess process2 = new GetUserDetailsBizProcess();
            process2.UserID = this.TextBoxUserName.Text;

            GetUserDetailsBizLogic bizLogic2 = new GetUserDetailsBizLogic();

            GetUserDetailsBizResult rs2 = (GetUserDetailsBizResult)bizLogic2.Execute(process2);

            // The selected question value must equal SecretQuestion converted to a string, and the
            // answer is compared after passing both sides through Encrypt.
            if (string.Equals(this.DropDownListSecretQuestion.SelectedValue, rs2.SecretQuestion.ToString())
               && string.Equals(DesCryptogram.Encrypt(this.TextBoxAnswer.Text), DesCryptogram.Encrypt(rs2.SecretAnswer)))
            {
                // The code is stored before the redirect so that the reset page receives a code
                // that has already been recorded.
                insertCodeToDatabase(DesCryptogram.Encrypt(this.TextBoxUserName.Text));
                Response.Redirect(TransitionDefinition_Postback + "?Code=" + DesCryptogram.Encrypt(this.TextBoxUserName.Text));
            }
            else
            {
                WebMessageBox.Show(MessageManager.GetValue("UserLoginS0045"));

            }
        }

        #endregion

        #region SQLServerに情報を登録する
        /// <summary>
        /// Runs the InsertCode business logic for one code and returns its Result flag, and both
        /// click handlers call it before sending the user on.
        /// </summary>
        private bool insertCodeToDatabase(string code)
        {
            //BizProcessを生成する
            InsertCodeBizProcess process = new InsertCodeBizProcess();
            process.Code = code;

            //BizLogicを生成する
            InsertCodeBizLogic bizLogic = new InsertCodeBizLogic();

            //BizLogicを実行する
            BizResult rs = bizLogic.Execute(process);

            return rs.Result;
        }
        #endregion

    }
}
