/*
 * Checks login and user-name lookup in MUserBO against a fresh database from TestDb.Create. Every
 * test calls MTWinDBBO.Destroy at its end. AddUser stores users through the library rather than
 * raw SQL, so the tests can compare the stored Password column with the plain text.
 */
using ManagedTWinData;
using Xunit;

public class UserTests
{
    /// <summary>
    /// Adds a user with a new access record of the given level, through the library.
    /// </summary>
    public static MUserBE AddUser(string name, string password, int accessLevel)
    {
        MAccessBE access = new MAccessBE { Name = "Level " + accessLevel, AccessLevel = accessLevel };
        new MAccessBO("setup").UpdateAccess(access, true);
        MUserBE user = new MUserBE { UserName = name, FirstName = "Ann", LastName = "Lee", Password = password, AccessBE = access };
        new MUserBO().UpdateUser(user, true);
        return user;
    }

    [Fact]
    public void LogsInOnlyWithTheRightPassword()
    {
        TestDb.Create();
        AddUser("ann", "secret", 1);
        // The Password column must differ from the plain "secret", so what is stored is not the
        // text that was given.
        Assert.NotEqual("secret", TestDb.Scalar("SELECT Password FROM Users"));

        // Only the name and password are set here. A successful GetUserByLogin fills in the rest,
        // giving "Ann Lee" from ToString and the access level of 1.
        MUserBE login = new MUserBE { UserName = "ann", Password = "secret" };
        Assert.True(new MUserBO().GetUserByLogin(login));
        Assert.Equal("Ann Lee", login.ToString());
        Assert.Equal(1, login.AccessBE.AccessLevel);

        // "Secret" differs from the stored "secret" only in case and is still refused, as is the
        // unknown name "bob".
        Assert.False(new MUserBO().GetUserByLogin(new MUserBE { UserName = "ann", Password = "Secret" }));
        Assert.False(new MUserBO().GetUserByLogin(new MUserBE { UserName = "bob", Password = "secret" }));
        MTWinDBBO.Destroy();
    }

    [Fact]
    public void AddsAMissingUserNameOnlyWhenAsked()
    {
        TestDb.Create();
        MUserBO users = new MUserBO();
        Assert.False(users.UserNameExists("bob"));
        Assert.Empty(users.GetUserList(false));
        // When the second argument is true, a missing name still returns false but is added. The
        // next lookup then returns true and the list holds exactly one user.
        Assert.False(users.UserNameExists("bob", true));
        Assert.True(users.UserNameExists("bob"));
        Assert.Equal("bob", Assert.Single(users.GetUserList(false)).UserName);
        MTWinDBBO.Destroy();
    }
}
