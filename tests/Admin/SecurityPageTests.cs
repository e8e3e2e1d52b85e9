/*
 * Runs a bare SecurityPage subclass through ProcessRequest for each mix of sign-in state and user
 * group. Only the signed-in case with group "1" gets through, and every other case must end in a
 * Forbidden SylarelException.
 */
using System;
using System.Web;
using PriteRex.Pages;
using SYLAREL.Core;
using Tests.Web;
using Xunit;

namespace Tests.Admin
{
    /// <summary>SecurityPage: only a signed-in user of the AdminPageUserGroup opens an admin page.</summary>
    public class SecurityPageTests
    {
        private class AdminOnlyPage : SecurityPage
        {
        }

        [Theory]
        [InlineData(true, "1", true)]
        [InlineData(true, "2", false)]
        [InlineData(false, "1", false)]
        public void OnlyASignedInAdministratorGetsThePage(bool signedIn, string group, bool opens)
        {
            TestRequest request = new TestRequest("/Admin/AdminPage.aspx").WithSession();
            // The principal is set before the page runs, because the page's check reads it during
            // ProcessRequest.
            ClientInfoContext.Current.UserPrincipal.IsLogined = signedIn;
            ClientInfoContext.Current.UserPrincipal.UserGroup = group;

            AdminOnlyPage page = new AdminOnlyPage();
            request.Context.Handler = page;
            Exception error = Record.Exception(() => ((IHttpHandler)page).ProcessRequest(request.Context));

            if (opens)
            {
                Assert.Null(error);
                return;
            }
            // The page pipeline can wrap the refusal in HttpUnhandledException, so in that case
            // the inner exception is the one checked.
            SylarelException refusal = Assert.IsType<SylarelException>(error is HttpUnhandledException ? error.InnerException : error);
            Assert.Equal(ErrorType.Forbidden, refusal.ErrorType);
        }
    }
}
