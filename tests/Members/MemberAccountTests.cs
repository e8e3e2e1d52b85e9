/*
 * Drives the member pages (registration, sign-in, password change and reset, profile editing and
 * the members-only base page) through their own handler methods using PageDriver, with no markup.
 * Each helper makes a new TestRequest, keeps it in request_, builds the page with Of, fills fields
 * and clicks a handler. The result is read from the response's RedirectLocation or, through
 * Output, from the written body. The acting user is set on ClientInfoContext.Current.UserPrincipal
 * before the handler runs. Register always uses the password erin1234 and the secret answer Rex,
 * and later steps depend on both. Store failures are forced with SQLite triggers that silently
 * drop a write, and each trigger is dropped in a finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.UI;
using PriteRex;
using PriteRex.Logic.ReturnPassword;
using PriteRex.Logic.UserInfo;
using PriteRex.Logic.UserShoppingInfo;
using PriteRex.Pages;
using SYLAREL.Core;
using SYLAREL.DataAccess;
using SYLAREL.Security;
using SYLAREL.Web;
using Tests.Dal;
using Tests.Web;
using WebApplication.Contents;
using Xunit;
using static Tests.Admin.SignInTests;
using Page = System.Web.UI.Page;
using Sylarel = SYLAREL.Web.Controls;

namespace Tests.Members
{
    /// <summary>
    /// The member pages' jobs, run through their own click handlers: each page gets fresh controls in
    /// its designer fields (what the markup would make), the fields are filled as a visitor would,
    /// and the redirect or alert that follows is read.
    /// </summary>
    [Collection("Database")]
    public class MemberAccountTests
    {
        /// <summary>
        /// The latest request a helper made, so Output and the tests can read its response after
        /// the helper returns.
        /// </summary>
        private TestRequest request_;

        [Fact]
        public void AVisitorRegistersIntoTheNewMembersGroupAndSignsIn()
        {
            // Success redirects to the result page with Result=true, and the nickname's ampersand
            // is stored as typed.
            Assert.Equal("/UserOperateResult.aspx?Result=true&MessageId=UserLoginS0050", Register("erin", "Erin & Co"));
            ValidationUserBizResult member = SignIn("erin", "erin1234");
            Assert.True(member.Result);
            // New members are placed in CaSettings.NewRegistUserGroup.
            Assert.Equal(CaSettings.NewRegistUserGroup.ToString(), member.UserGroup);
            Assert.Equal("Erin & Co", member.FriendlyName);
            Assert.Equal("erin@example.com", Profile("erin").Get<Sylarel.TextBox>("TextBoxPcEmail").Text);
        }

        [Theory]
        [InlineData("userinfo")]
        [InlineData("usershoppinginfo")]
        public void ARegistrationTheStoreTakesOnlyInPartIsUndoneAndShownAsAFailure(string table)
        {
            // raise(ignore) makes SQLite skip the insert into that table without any error, so the
            // registration reaches only one of its two tables.
            new Sql("create trigger keep_out before insert on " + table + " begin select raise(ignore); end").UDIExecuteLogic(null);
            try
            {
                // The page reports failure, and the checks below show the part that was written is
                // undone, so "kim" exists in neither table.
                Assert.Equal("/UserOperateResult.aspx?Result=false&MessageId=PageD0034", Register("kim", "Kim"));
            }
            finally
            {
                new Sql("drop trigger keep_out").UDIExecuteLogic(null);
            }
            Assert.False(new UserExistCheckBizLogic().Execute(new UserExistCheckBizProcess { UserID = "kim" }).Result);
            Assert.False(new GetUserDetailsBizLogic().Execute(new GetUserDetailsBizProcess { UserID = "kim" }).Result);
        }

        [Theory]
        [InlineData("alice", "Alice2", "already taken")]
        [InlineData("frank", "SiteAdmin", "\\\"SiteAdmin\\\" cannot be used")]
        [InlineData("administrator", "Frank", "cannot be used")]
        public void ATakenIdOrABannedNameIsRefusedAndNothingIsStored(string user, string nick, string message)
        {
            // No redirect follows; the page writes an alert instead, which Output reads.
            Assert.Null(Register(user, nick));
            Assert.Contains(message, Output());
            // Signing in with Register's password fails, showing nothing was stored for this
            // attempt.
            Assert.False(SignIn(user, "erin1234").Result);
        }

        [Fact]
        public void ThePasswordChangesOnlyWhenTheOldOneMatches()
        {
            Register("gina", "Gina");
            // A wrong old password gives UserLoginS0057 and leaves the password unchanged.
            Assert.EndsWith("Result=false&MessageId=UserLoginS0057", ChangePassword("gina", "wrong999", "newpass7"));
            Assert.True(SignIn("gina", "erin1234").Result);
            Assert.EndsWith("Result=true&MessageId=UserLoginS0043", ChangePassword("gina", "erin1234", "newpass7"));
            Assert.False(SignIn("gina", "erin1234").Result);
            Assert.True(SignIn("gina", "newpass7").Result);
        }

        [Fact]
        public void APasswordTheStoreDidNotChangeIsReportedAsNotChanged()
        {
            Register("jack", "Jack");
            // The trigger turns the password update into a silent no-op, and the page still has to
            // answer UserLoginS0056.
            new Sql("create trigger keep_password before update on userinfo begin select raise(ignore); end").UDIExecuteLogic(null);
            try
            {
                Assert.EndsWith("Result=false&MessageId=UserLoginS0056", ChangePassword("jack", "erin1234", "newpass7"));
            }
            finally
            {
                new Sql("drop trigger keep_password").UDIExecuteLogic(null);
            }
            Assert.True(SignIn("jack", "erin1234").Result);
        }

        [Fact]
        public void TheSecretAnswerMakesAResetCodeThatSetsANewPasswordOnceAndOnlyWhileFresh()
        {
            Register("hank", "Hank");
            // Question 1 with the answer Rex matches what Register stored for hank.
            PageDriver page = PageDriver.Of<ReturnPassword>(request_ = new TestRequest("/ReturnPassword.aspx"));
            page.Text("TextBoxUserName", "hank").Text("TextBoxAnswer", "Rex").Choose("DropDownListSecretQuestion", "1").Click("ButtonSubmit_Click");
            // The redirect carries the reset code after its '=', and the code decrypts to the user
            // name.
            string code = request_.Context.Response.RedirectLocation.Split('=')[1];
            Assert.Equal("hank", DesCryptogram.Decrypt(code));

            Assert.True(Forgot("hank", code, "reset111"));
            Assert.True(SignIn("hank", "reset111").Result);
            // Using the same code a second time fails.
            Assert.False(Forgot("hank", code, "reset222"));

            // The code is stored again, then every stored code is dated two days back; the stale
            // code is refused and the password stays reset111.
            new InsertCodeBizLogic().Execute(new InsertCodeBizProcess { Code = code });
            new Sql("update returnpassword set codedate = ?", DateTime.Now.AddDays(-2)).UDIExecuteLogic(null);
            Assert.False(Forgot("hank", code, "reset333"));
            Assert.True(SignIn("hank", "reset111").Result);
        }

        [Fact]
        public void TheProfileIsUpdatedAndShownAgainKeepingWhatTheFormDoesNotEdit()
        {
            Register("ivy", "Ivy");
            PageDriver edit = Profile("ivy");
            edit.Text("TextBoxJyusyo", "5-6 Osaka").Text("TextBoxCompany", "Initech & Co").Text("TextBoxRegisterNameOther", "Club").Choose("DropDownListSecretQuestion", "3");
            // Unchecking the home-address radio lets the other-name choice be shown as selected on
            // reload, together with "Club".
            edit.Get<Sylarel.RadioButton>("RadioButtonRegisterNameJitaku").Checked = false;
            edit.Click("CustomButtonUpdate_Click");
            Assert.EndsWith("MessageId=UserLoginS0044", request_.Context.Response.RedirectLocation);

            PageDriver again = Profile("ivy");
            Assert.Equal("5-6 Osaka", again.Get<Sylarel.TextBox>("TextBoxJyusyo").Text);
            Assert.Equal("Initech & Co", again.Get<Sylarel.TextBox>("TextBoxCompany").Text);
            Assert.Equal("Club", again.Get<Sylarel.TextBox>("TextBoxRegisterNameOther").Text);
            Assert.True(again.Get<Sylarel.RadioButton>("RadioButtonRegisterNameOther").Checked);
            // The e-mail, which the edit did not touch, keeps its registered value, as does the
            // name checked below.
            Assert.Equal("ivy@example.com", again.Get<Sylarel.TextBox>("TextBoxPcEmail").Text);
            Assert.Equal("3", again.Get<Sylarel.DropDownList>("DropDownListSecretQuestion").SelectedValue);
            GetUserDetailsBizResult details = (GetUserDetailsBizResult)new GetUserDetailsBizLogic().Execute(new GetUserDetailsBizProcess { UserID = "ivy" });
            Assert.Equal("Smith Ivy", details.Simei);
        }

        [Theory]
        [InlineData("kate", 89, "/MemberPage.aspx", null)]
        [InlineData("liam", 91, null, "location.href='ChangePassword.aspx'")]
        public void AMemberSignsInAndIsToldToChangeAPasswordOlderThanTheSetting(string user, int days, string redirect, string script)
        {
            // kate's password is 89 days old and liam's is 91, so the site's age limit lies
            // between the two.
            Register(user, "K");
            new Sql("update userinfo set lastchangepassworddate = ? where username = ?", DateTime.Now.AddDays(-days), user).UDIExecuteLogic(null);
            // Clears the block list so no entry left by an earlier test can stop this sign-in.
            WebApplicationContext.LoginBlockList.Clear();
            PageDriver page = PageDriver.Of<UserLogin>(request_ = new TestRequest("/UserLogin.aspx"));
            // The sign-in page needs a session.
            request_.WithSession();
            page.Click("Page_Load").Text("TextBoxUsername", user).Text("TextBoxPassword", "erin1234").Click("ButtonLogin_Click");

            Assert.True(ClientInfoContext.Current.UserPrincipal.IsLogined);
            Assert.Equal(redirect, request_.Context.Response.RedirectLocation);
            // Only the old password causes a script in the output; the fresh one writes no alert
            // at all.
            Assert.Equal(script != null, Output().Contains(script ?? "alert"));
        }

        /// <summary>
        /// An empty subclass lets the base page's sign-in check run without any page content.
        /// </summary>
        private class MembersOnlyPage : NormalMemberPage
        {
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ASignedOutVisitorIsSentToSignInAndTheAddressIsKeptForTheReturn(bool signedIn)
        {
            TestRequest request = new TestRequest("/MemberPage.aspx").WithSession();
            ClientInfoContext.Current.UserPrincipal.IsLogined = signedIn;

            MembersOnlyPage page = new MembersOnlyPage();
            request.Context.Handler = page;
            // Errors from the rest of the page run are ignored; only the redirect and the saved
            // address are checked.
            Record.Exception(() => ((IHttpHandler)page).ProcessRequest(request.Context));

            Assert.Equal(signedIn ? null : "/UserLogin.aspx", request.Context.Response.RedirectLocation);
            // The requested address is kept in the session so that sign-in can return the visitor
            // to it.
            Assert.Equal(signedIn ? null : "http://127.0.0.1/MemberPage.aspx", CaSession.CannotAccessUrlForNeedLogin);
        }

        /// <summary>Fills UserRegist's form for user with the password erin1234 and presses its button; the redirect, if any.</summary>
        private string Register(string user, string nick)
        {
            // Page_Init runs before the form is filled.
            PageDriver page = PageDriver.Of<UserRegist>(request_ = new TestRequest("/UserRegist.aspx")).Click("Page_Init");
            page.Text("TextBoxUserid", user).Text("TextBoxNickName", nick).Text("TextBoxPassword", "erin1234").Text("TextBoxPcEmail", user + "@example.com")
                .Text("TextBoxSimeiSei", "Smith").Text("TextBoxSimeiMei", nick).Text("TextBoxSecretAnswer", "Rex")
                .Choose("DropDownListYear", "1990").Choose("DropDownListMonth", "2").Choose("DropDownListDay", "28").Choose("DropDownListSecretQuestion", "1");
            page.Get<Sylarel.RadioButton>("RadioButtonRegisterNameJitaku").Checked = true;
            page.Click("ButtonConfirm_Click");
            return request_.Context.Response.RedirectLocation;
        }

        private string ChangePassword(string user, string old, string password)
        {
            PageDriver page = PageDriver.Of<ChangePassword>(request_ = new TestRequest("/ChangePassword.aspx"));
            ClientInfoContext.Current.UserPrincipal.UserName = user;
            page.Text("TextBoxOldPassword", old).Text("TextBoxNewPassword", password).Text("TextBoxConfirmPassword", password).Click("ButtonChangePassword_Click");
            return request_.Context.Response.RedirectLocation;
        }

        /// <summary>EditProfile as the signed-in user sees it first.</summary>
        private PageDriver Profile(string user)
        {
            PageDriver page = PageDriver.Of<EditProfile>(request_ = new TestRequest("/EditProfile.aspx"));
            ClientInfoContext.Current.UserPrincipal.UserName = user;
            // The three question values are added before initPage so it can select the stored one;
            // "1" is selected until then.
            page.Choose("DropDownListSecretQuestion", "1", "2", "3").Click("initPage");
            return page;
        }

        private string Output()
        {
            // Flush moves the written output into request_.Body before it is decoded.
            request_.Context.Response.Flush();
            return Encoding.UTF8.GetString(request_.Body.ToArray());
        }

        private static bool Forgot(string user, string code, string password)
        {
            // The new password is passed as its MD5 hash.
            return new ForgotPasswordBizLogic().Execute(new ForgotPasswordBizProcess { UserName = user, Code = code, Password = Md5Cryptogram.Md5Hash(password) }).Result;
        }
    }

    /// <summary>A page of the site without its markup: its designer fields get new controls, its handlers are called by name.</summary>
    internal class PageDriver
    {
        private readonly Page page_;

        private PageDriver(Page page)
        {
            page_ = page;
        }

        /// <summary>
        /// Builds a page as if ProcessRequest had started it, with every control field filled, so
        /// handlers can be called without markup.
        /// </summary>
        public static PageDriver Of<T>(TestRequest request) where T : Page, new()
        {
            T page = new T();
            // what ProcessRequest gives the page (Mono's fields)
            typeof(Page).GetField("_context", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, request.Context);
            typeof(Page).GetField("_request", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, request.Context.Request);
            typeof(Page).GetField("_response", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, request.Context.Response);
            // Walks from T up to Page and gives every Control-typed private field a fresh instance
            // from its parameterless constructor; DeclaredOnly handles each field once, at the
            // class that declares it.
            for (Type type = typeof(T); type != typeof(Page); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (typeof(Control).IsAssignableFrom(field.FieldType))
                        field.SetValue(page, Activator.CreateInstance(field.FieldType));
            return new PageDriver(page);
        }

        public T Get<T>(string name)
        {
            // GetField searches the runtime type only, so a private field declared on a base class
            // is not found by name.
            return (T)page_.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page_);
        }

        public PageDriver Text(string name, string text)
        {
            Get<System.Web.UI.WebControls.TextBox>(name).Text = text;
            return this;
        }

        /// <summary>Adds the values to the list when they are missing, and selects the first.</summary>
        public PageDriver Choose(string name, params string[] values)
        {
            System.Web.UI.WebControls.ListControl list = Get<System.Web.UI.WebControls.ListControl>(name);
            foreach (string value in values)
                if (list.Items.FindByValue(value) == null) list.Items.Add(value);
            // values must hold at least one item, because the first one is selected.
            list.SelectedValue = values[0];
            return this;
        }

        public PageDriver Click(string handler)
        {
            MethodInfo method = page_.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                // Handlers without parameters are invoked with null; event handlers get the page
                // as sender and EventArgs.Empty.
                method.Invoke(page_, method.GetParameters().Length == 0 ? null : new object[] { page_, EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception with its stack trace, so tests see a
                // SylarelException instead of a TargetInvocationException.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return this;
        }
    }
}
