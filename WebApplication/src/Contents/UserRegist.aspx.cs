/*
 * Registers a new member from a web form. Page_Init rejects the page when registration is turned
 * off, and otherwise fills the birthday year, month and day lists. Page_Load enables the
 * verification-code box according to settings. ButtonConfirm_Click screens the user ID and
 * nickname against configured regex patterns, validates the birthday, and checks that the ID is
 * unused. It then inserts the base user and the user details inside one SylarelTransaction and
 * redirects to the result page with a success or failure message id. ButtonCheckUserExists_Click
 * runs only the ID screening and existence check and reports whether the ID is available.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

using SYLAREL.Core;
using SYLAREL.Web.Controls;
using PriteRex.Pages;
using PriteRex.Logic.UserInfo;
using PriteRex.Logic.UserShoppingInfo;
using SYLAREL.BusinessLogic;
using SYLAREL.DataAccess;
using SYLAREL.Security;
namespace WebApplication.Contents
{
    /// <summary>
    /// 会員登録(ユーザ登録画面)の処理を行います。
    /// 会員登録成功時は完了画面へ遷移する。
    /// </summary>
    public partial class UserRegist : NormalPage
    {
        // 遷移先定義
        //成功時
        private const string TransitionDefinition_OperationResult = "UserOperateResult.aspx";

        /// <summary>
        /// Pageイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(Object sender, EventArgs e)
        {
            // 認証コードを利用する場合のみ有効
            VerifyCodeTextBox1.Enabled = PriteRex.CaSettings.IsUserUseVerifyImage;
        }

        /// <summary>
        /// Page_Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(Object sender, EventArgs e)
        {
            // Throwing here ends the request before any list is filled or any button handler runs.
            if (!PriteRex.CaSettings.AllowRegist)
            {
                throw new SylarelException(MessageManager.GetValue("AdminE0019")) { ErrorType = ErrorType.Friendly };
            }
            // Years run from 1920 up to and including the current year, so the list gains one
            // entry each calendar year.
            for (int i = 1920; i <= DateTime.Now.Year; i++)
            {
                // Display text and value are the same number string, so SelectedValue can be
                // joined directly into the birthday string.
                DropDownListYear.AddItem(i.ToString(), i.ToString());
            }
            for (int i = 1; i <= 12; i++)
            {
                DropDownListMonth.AddItem(i.ToString(), i.ToString());
            }
            // Every month offers days 1 to 31; an impossible date such as month 2, day 30 is only
            // rejected later, when ButtonConfirm_Click calls DateTime.Parse.
            for (int i = 1; i <= 31; i++)
            {
                DropDownListDay.AddItem(i.ToString(), i.ToString());
            }
        }

        //検証に成功した場合のみ、終了画面へ遷移する
        protected void ButtonConfirm_Click(object sender, EventArgs e)
        {
            //NGなユーザー名をチェックする
            foreach (var pattern in PriteRex.CaSettings.ForbidsNickName)
            {
                // A new Regex is built for every pattern on every click. Match finds the pattern
                // anywhere in the text unless the pattern is anchored, so a pattern "admin" also
                // rejects "SuperAdmin1".
                Regex re = new Regex(pattern, RegexOptions.IgnoreCase);
                Match rematch = re.Match(TextBoxUserid.Text);
                if (rematch.Success)
                {
                    WebMessageBox.Show(MessageManager.GetValue("UserLoginS0058"));
                    // The first matching pattern shows the message and stops the handler, so
                    // nothing is checked further or saved.
                    return;
                }
            }
            //NGなニックネームをチェックする
            foreach (var pattern in PriteRex.CaSettings.ForbidsNickName)
            {
                // The nickname is screened against the same ForbidsNickName list, and its message
                // repeats the entered nickname.
                Regex re = new Regex(pattern, RegexOptions.IgnoreCase);
                Match rematch = re.Match(TextBoxNickName.Text);
                if (rematch.Success)
                {
                    // 「{0}」は、使用することができません。
                    WebMessageBox.Show(MessageManager.GetValue("PageD0062", TextBoxNickName.Text));
                    return;
                }
            } 
            //生年月日の構造
            string _birthday = String.Empty;
            try
            {
                // Builds the birthday as "year/month/day", for example "1990/2/30".
                _birthday = DropDownListYear.SelectedValue + "/" + DropDownListMonth.SelectedValue + "/" + DropDownListDay.SelectedValue;
                // The parsed DateTime is discarded. Parse only serves as validation, and the
                // string itself is what gets stored; "1990/2/30" throws and goes to the catch.
                DateTime.Parse(_birthday);
            }
            catch
            {
                // Any parse failure, including an empty selection, shows the generic message and
                // leaves the form unsaved.
                WebMessageBox.Show(MessageManager.GetValue("CommonE0001"));
                return;
            }
            //ユーザーID存在チェック処理
            UserExistCheckBizProcess _userExistCheckBizProcess = new UserExistCheckBizProcess();
            _userExistCheckBizProcess.UserID = this.TextBoxUserid.Text;
            UserExistCheckBizLogic _checklogic = new UserExistCheckBizLogic();
            // Result is true when the ID already exists; the else branch holds the whole
            // registration.
            BizResult _result = _checklogic.Execute(_userExistCheckBizProcess);
            //すでにユーザーIDが存在する場合
            if (_result.Result)
            {
                WebMessageBox.Show(MessageManager.GetValue("UserLoginS0022"));
            }
            else
            {
                // Both logic objects join this one transaction, so the user insert and the details
                // update are committed or rolled back together.
                SylarelTransaction trans = new SylarelTransaction();
                //基本ユーザー登録処理
                InsertUserBizProcess _insert = new InsertUserBizProcess();
                // The password is passed on as the MD5 hash of the entered text, not as the text
                // itself.
                _insert.Password = Md5Cryptogram.Md5Hash(this.TextBoxPassword.Text);
                _insert.UserName = this.TextBoxUserid.Text;
                _insert.FriendlyName = this.TextBoxNickName.Text;
                _insert.UserGroup = PriteRex.CaSettings.NewRegistUserGroup;

                InsertUserBizLogic logic = new InsertUserBizLogic();
                logic.JoinTransaction(trans);
                BizResult bizResult = logic.Execute(_insert);
                //ユーザー情報登録処理
                UpdateUserDetailsBizProcess _updateUserDetails = new UpdateUserDetailsBizProcess();
                // The prefecture value, the ward text and the rest of the address are concatenated
                // with no separator.
                _updateUserDetails.Address = this.DropDownListTodofu.SelectedValue + this.TextBoxKunsiku.Text + this.TextBoxJyusyo.Text;
                _updateUserDetails.Birthday = _birthday;
                _updateUserDetails.CompanyName = this.TextBoxCompany.Text;
                _updateUserDetails.Fax = this.TextBoxFax.Text;
                // Furigana is set only when both parts are filled in, joined by one space;
                // otherwise it stays unset.
                if (!string.IsNullOrEmpty(this.TextBoxFuriganaSei.Text) && !string.IsNullOrEmpty(this.TextBoxFuriganaMei.Text))
                    _updateUserDetails.Furigana = this.TextBoxFuriganaSei.Text + " " + this.TextBoxFuriganaMei.Text;
                _updateUserDetails.HomePhone = this.TextBoxHomePhone.Text;
                _updateUserDetails.MobileMail = this.TextBoxMobileEmail.Text;
                _updateUserDetails.OfficialPosition = this.TextBoxOfficialPosition.Text;
                _updateUserDetails.Mobile = this.TextBoxMobilePhone.Text;
                _updateUserDetails.PcMail = this.TextBoxPcEmail.Text;

                // ログインのタイプ（自宅=1 ; 勤務先=2）
                if (this.RadioButtonRegisterNameJitaku.Checked)
                {
                    _updateUserDetails.LoginType = "1";
                }
                else if (this.RadioButtonRegisterNameKinnmu.Checked)
                {
                    _updateUserDetails.LoginType = "2";
                }
                else
                {
                    // When neither the home radio button (1) nor the work radio button (2) is
                    // checked, the free text from the "other" box is stored as the login type.
                    _updateUserDetails.LoginType = this.TextBoxRegisterNameOther.Text;
                }

                _updateUserDetails.SecretAnswer = this.TextBoxSecretAnswer.Text;
                // Convert.ToInt32 throws FormatException for a non-numeric selected value, and
                // that exception is not caught here.
                _updateUserDetails.SecretQuestion = Convert.ToInt32(this.DropDownListSecretQuestion.SelectedValue);
                if (!string.IsNullOrEmpty(this.TextBoxSimeiSei.Text) && !string.IsNullOrEmpty(this.TextBoxSimeiMei.Text))
                    _updateUserDetails.Simei = this.TextBoxSimeiSei.Text + " " + this.TextBoxSimeiMei.Text;
                _updateUserDetails.ZipCode = this.TextBoxYubin.Text;
                // The details are keyed by the same user ID text that was used for the insert.
                _updateUserDetails.UserID = this.TextBoxUserid.Text;
                //性別（男性=1 ; 女性=2）
                if (this.RadioButtonSexMan.Checked)
                    _updateUserDetails.Sex = 1;
                else
                    _updateUserDetails.Sex = 2;

                UpdateUserDetailsBizLogic _updateUserDetailsBizLogic = new UpdateUserDetailsBizLogic();
                _updateUserDetailsBizLogic.JoinTransaction(trans);
                // The details update runs only if the insert succeeded; otherwise bizResult keeps
                // the failed insert result and falls through to rollback.
                if (bizResult.Result)
                    bizResult = _updateUserDetailsBizLogic.Execute(_updateUserDetails);
                //如果用户注册成功
                if (bizResult.Result)
                {
                    // Commit comes before the redirect, so the result page is reached only after
                    // both writes are committed.
                    trans.Commit();
                    // ユーザー登録成功
                    Response.Redirect(TransitionDefinition_OperationResult + "?Result=true&MessageId=UserLoginS0050");
                }
                else
                {
                    // Rollback goes through the underlying transaction object, and the redirect
                    // carries Result=false with the failure message id.
                    trans.GetTransaction().Rollback();
                    Response.Redirect(TransitionDefinition_OperationResult + "?Result=false&MessageId=PageD0034");
                }
            }
        }

        //ユーザー存在を検証する
        protected void ButtonCheckUserExists_Click(object sender, EventArgs e)
        {
            //NGなユーザー名をチェックする
            foreach (var pattern in PriteRex.CaSettings.ForbidsNickName)
            {
                // This is the same ID screening as in ButtonConfirm_Click, so both buttons reject
                // the same IDs.
                Regex re = new Regex(pattern, RegexOptions.IgnoreCase);
                Match rematch = re.Match(TextBoxUserid.Text);
                if (rematch.Success)
                {
                    WebMessageBox.Show(MessageManager.GetValue("UserLoginS0058"));
                    return;
                }
            }
            //ユーザーID存在チェック処理
            UserExistCheckBizProcess _userExistCheckBizProcess = new UserExistCheckBizProcess();
            _userExistCheckBizProcess.UserID = this.TextBoxUserid.Text;
            UserExistCheckBizLogic _checklogic = new UserExistCheckBizLogic();
            // This is a read-only check and nothing is written. ButtonConfirm_Click repeats the
            // check, because the ID can be taken between the two clicks.
            BizResult _result = _checklogic.Execute(_userExistCheckBizProcess);
            //如果该用户存在
            if (_result.Result)
            {
                // すでにユーザーIDが存在します。別のユーザーIDを入力してください
                WebMessageBox.Show(MessageManager.GetValue("UserLoginS0048"));
                // Both branches only show a message and return, leaving the form as entered.
                return;
            }
            else
            {
                // そのユーザーIDはご使用になれます
                WebMessageBox.Show(MessageManager.GetValue("UserLoginS0049"));
                return;
            }
        }
    }
}
