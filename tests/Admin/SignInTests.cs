using System;
using System.Linq;
using PriteRex;
using PriteRex.Logic.UserInfo;
using SYLAREL.Core;
using SYLAREL.Security;
using SYLAREL.Web;
using Tests.Web;
using Xunit;

namespace Tests.Admin
{
    /// <summary>The administrator's sign-in as Admin/Default.aspx does it: the user check, then the group.</summary>
    [Collection("Database")]
    public class SignInTests
    {
        [Fact]
        public void TheSeededAdministratorSignsInAsAnAdministrator()
        {
            ValidationUserBizResult first = SignIn("admin", "admin1234"), second = SignIn("admin", "admin1234");
            Assert.True(first.Result);
            Assert.Equal(CaSettings.AdminPageUserGroup, first.UserGroup);
            Assert.Equal("Administrator", first.FriendlyName);
            Assert.InRange(first.LastChangePasswordDate, DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddMinutes(1));
            Assert.NotEqual(first.UserToken, second.UserToken);
        }

        [Theory]
        [InlineData("admin", "wrong")]
        [InlineData("nobody", "admin1234")]
        [InlineData("dave", "")]
        public void AWrongPasswordAnUnknownOrDeletedUserIsRefused(string user, string password)
        {
            Assert.False(SignIn(user, password).Result);
        }

        /// <summary>The user check of the sign-in pages: the user name and the MD5 of the password.</summary>
        internal static ValidationUserBizResult SignIn(string user, string password)
        {
            return (ValidationUserBizResult)new ValidationUserBizLogic().Execute(
                new ValidationUserBizProcess { UserName = user, Password = Md5Cryptogram.Md5Hash(password) });
        }
    }

    /// <summary>LoginValidator: failed tries from one address make the next one wait.</summary>
    public class LoginThrottleTests
    {
        [Fact]
        public void FailuresFromOneAddressMakeTheNextTryWaitLongerUntilASuccess()
        {
            new TestRequest("/Admin/Default.aspx");
            WebApplicationContext.LoginBlockList.Clear();
            double[] waits = new double[8];
            for (int i = 0; i < waits.Length; i++)
            {
                // each try is a new request from the same address; it may go ahead once the last wait has passed
                new TestRequest("/Admin/Default.aspx");
                LoginValidator validator = new LoginValidator();
                Assert.True(validator.CanLogin);
                validator.LoginFailed();

                new TestRequest("/Admin/Default.aspx");
                validator = new LoginValidator();
                Assert.Equal(validator.WaitSecond > 0, !validator.CanLogin);
                waits[i] = validator.WaitSecond;
                if (waits[i] > 0)
                {
                    ClientInfo entry = WebApplicationContext.LoginBlockList.Single();
                    entry.LastTryToLogin -= TimeSpan.FromSeconds(waits[i] - 1).Ticks;
                    Assert.False(new LoginValidator().CanLogin, "went ahead a second early");
                    entry.LastTryToLogin -= TimeSpan.FromSeconds(2).Ticks;
                }
            }
            // the first failure is only recorded; from the third on, 10 s per counted failure, five times that past five
            Assert.Equal(new double[] { 0, 0, 20, 30, 40, 50, 300, 350 }, waits);

            new LoginValidator().LoginSuccess();
            Assert.Empty(WebApplicationContext.LoginBlockList);
        }
    }
}
