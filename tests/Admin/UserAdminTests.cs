/*
 * Drives user and group administration against the shared seeded database through the
 * business-logic calls the admin pages use, plus one page driven end to end. Three helpers wrap
 * the calls most tests repeat: a two-row page of the user list, the user-name existence check and
 * the group list. Tests that add users or groups delete them before they end, so the seeded users
 * and the two seeded groups stay as the other tests expect them.
 */
using System;
using System.Linq;
using PriteRex.Dal.UserShoppingInfo;
using PriteRex.Logic.GroupInfo;
using PriteRex.Logic.UserInfo;
using SYLAREL.DataAccess;
using SYLAREL.Security;
using Tests.Dal;
using Tests.Members;
using Tests.Web;
using Xunit;
using static Tests.Admin.SignInTests;

namespace Tests.Admin
{
    /// <summary>Users, groups and the mail to all members, as the Admin/UserManager and Admin/Settings pages call them.</summary>
    [Collection("Database")]
    public class UserAdminTests
    {
        [Fact]
        public void TheUserListPagesNormalUsersAndCountsAllItsPagesRows()
        {
            // With two rows to a page, the seeded users fall as admin and alice on page 1, then
            // bob and carol on page 2.
            UserListBizResult page1 = List(1), page2 = List(2);
            Assert.Equal(new[] { "admin", "alice" }, page1.DataList.Select(u => u.UserName));
            Assert.Equal(new[] { "bob", "carol" }, page2.DataList.Select(u => u.UserName));
            // Each row carries its group's id and name alongside the user's own fields.
            Assert.Equal(new object[] { "Bob", 2, "Members" }, new object[] { page2.DataList[0].FriendlyName, page2.DataList[0].UserGroupID, page2.DataList[0].UserGroupName });
            int listed = 0;
            // Walks the pages until one comes back empty, summing their rows. TotalUserCount must
            // equal that sum, so it counts every page and not only the one asked for.
            for (int page = 1; List(page).DataList.Count > 0; page++)
            {
                listed += List(page).DataList.Count;
            }
            Assert.Equal(listed, page1.TotalUserCount);
        }

        [Fact]
        public void AnAddedUserSignsInAndItsNameIsTakenAndOnceDeletedItIsNeitherListedNorSignsIn()
        {
            // dave is found even though SignInTests refuses his sign-in, so the existence check
            // also sees a deleted user's name.
            Assert.True(Exists("alice"));
            Assert.True(Exists("dave"));
            Assert.False(Exists("quinn"));
            // The password is stored as its MD5 hash, the same form SignIn sends, so the new user
            // signs in with the plain text.
            new InsertUserBizLogic().Execute(new InsertUserBizProcess { UserName = "quinn", Password = Md5Cryptogram.Md5Hash("quinn123"), FriendlyName = "Quinn", UserGroup = 2 });
            Assert.True(Exists("quinn"));
            Assert.Equal("2", SignIn("quinn", "quinn123").UserGroup);
            int count = List(1).TotalUserCount;

            SylarelTransaction transaction = new SylarelTransaction();
            DeleteUserBizLogic delete = new DeleteUserBizLogic();
            delete.JoinTransaction(transaction);
            delete.Execute(new DeleteUserBizProcess { UserName = "quinn" });
            transaction.Commit();
            Assert.False(SignIn("quinn", "quinn123").Result);
            Assert.Equal(count - 1, List(1).TotalUserCount);
            // After the committed delete the user neither signs in nor counts in the list, yet the
            // existence check still finds the name.
            Assert.True(Exists("quinn"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheAddPageReportsAUserAddedOnlyWhenTheStoreTookIt(bool refused)
        {
            // In SQLite, RAISE(IGNORE) in a BEFORE INSERT trigger skips the row without an error.
            // The insert therefore looks successful while storing nothing, and the page must still
            // not report success.
            if (refused)
                new Sql("create trigger keep_out before insert on userinfo begin select raise(ignore); end").UDIExecuteLogic(null);
            TestRequest request = new TestRequest("/Admin/UserManager/UserAppend.aspx");
            try
            {
                PageDriver.Of<WebApplication.Admin.UserManager.UserAppend>(request).Text("CustomTextBoxUsername", "quincy")
                    .Text("CustomTextBoxPassword", "quincy12").Text("CustomTextBoxPasswordConfirm", "quincy12").Text("TextBoxFriendlyName", "Quincy")
                    .Choose("DropDownListUserGroup", "2").Click("CustomButtonUpdate_Click");
            }
            finally
            {
                // The trigger is dropped in finally so it cannot block inserts in later tests if
                // the page throws.
                if (refused)
                    new Sql("drop trigger keep_out").UDIExecuteLogic(null);
            }
            // Flushing writes the buffered response into request.Body so its text can be searched.
            request.Context.Response.Flush();
            Assert.Equal(!refused, System.Text.Encoding.UTF8.GetString(request.Body.ToArray()).Contains("alert('Done.')"));
            Assert.Equal(!refused, Exists("quincy"));
            new Sql("delete from userinfo where username = 'quincy'").UDIExecuteLogic(null);
        }

        [Fact]
        public void AnUpdatedUserIsReadBackAndSignsInWithTheNewPasswordOnlyWhenOneWasGiven()
        {
            new InsertUserBizLogic().Execute(new InsertUserBizProcess { UserName = "rita", Password = Md5Cryptogram.Md5Hash("old12345"), FriendlyName = "Rita", UserGroup = 2 });
            try
            {
                // No Password is given, so the old one is kept and old12345 still signs in below.
                // The ampersand in the name is read back unchanged.
                Assert.True(new UpdateUserInfoBizLogic().Execute(new UpdateUserInfoBizProcess { UserName = "rita", FriendlyName = "Rita & R", UserGroup = 1 }).Result);
                SingleUserInfoBizResult user = (SingleUserInfoBizResult)new SingleUserInfoBizLogic().Execute(new SingleUserInfoBizProcess { UserName = "rita" });
                Assert.Equal(new[] { "1", "Rita & R" }, new[] { user.UserGroup, user.FriendlyName });
                Assert.True(SignIn("rita", "old12345").Result);

                // Giving a Password replaces the stored hash, so afterwards only the new one signs
                // in.
                new UpdateUserInfoBizLogic().Execute(new UpdateUserInfoBizProcess { UserName = "rita", FriendlyName = "Rita R", UserGroup = 1, Password = Md5Cryptogram.Md5Hash("new12345") });
                Assert.False(SignIn("rita", "old12345").Result);
                Assert.True(SignIn("rita", "new12345").Result);
                // The deleted dave cannot be read as a single user, so the Result is false.
                Assert.False(new SingleUserInfoBizLogic().Execute(new SingleUserInfoBizProcess { UserName = "dave" }).Result);
            }
            finally
            {
                new DeleteUserBizLogic().Execute(new DeleteUserBizProcess { UserName = "rita" });
            }
        }

        [Fact]
        public void AGroupIsAddedRenamedAndDeleted()
        {
            Assert.True(new InsertGroupBizLogic().Execute(new InsertGroupBizProcess { GroupName = "Staff & Co" }).Result);
            // The new group is expected last in the list.
            ListGroupInfoBizResultElement staff = Groups().Last();
            Assert.Equal("Staff & Co", staff.GroupName);
            int id = Convert.ToInt32(staff.GroupID);

            Assert.True(new UpdateGroupBizLogic().Execute(new UpdateGroupBizProcess { GroupId = id, GroupName = "Team & Co" }).Result);
            Assert.Equal("Team & Co", ((GetGroupInfoBizResult)new GetGroupInfoBizLogic().Execute(new GetGroupInfoBizProcess { GroupId = id })).GroupName);

            new DeleteGroupBizLogic().Execute(new DeleteGroupBizProcess { GroupId = id });
            // After the delete only the two seeded groups remain, and the lookup by the old id
            // fails.
            Assert.Equal(new[] { "Administrators", "Members" }, Groups().Select(g => g.GroupName));
            Assert.False(new GetGroupInfoBizLogic().Execute(new GetGroupInfoBizProcess { GroupId = id }).Result);
        }

        [Fact]
        public void TheMailToAllMembersGoesToEveryNormalUserWithAnAddress()
        {
            DalSelectResult members = new AllMemberMailDalFetch().SelectExecuteLogic(null);
            Assert.Equal(new[] { "alice@example.com" }, members.Cast<AllMemberMailDalResultElement>().Select(m => m.PcMail));
        }

        /// <summary>
        /// Pages are numbered from 1, and a size of 2 spreads the seeded users over exactly two
        /// pages.
        /// </summary>
        private static UserListBizResult List(int page)
        {
            return (UserListBizResult)new UserListBizLogic().Execute(new UserListBizProcess { PageIndex = page, OnePageMaxItemsCount = 2 });
        }

        private static bool Exists(string user)
        {
            return new UserExistCheckBizLogic().Execute(new UserExistCheckBizProcess { UserID = user }).Result;
        }

        private static ListGroupInfoBizResultElement[] Groups()
        {
            return ((ListGroupInfoBizResult)new ListGroupInfoBizLogic().Execute(null)).DataList.ToArray();
        }
    }
}
