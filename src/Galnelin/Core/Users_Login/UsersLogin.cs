namespace Galnelin.Core.Users_Login
{
    /// <summary>
    /// The user signed in to the program; the screens take it and hand it on.
    /// </summary>
    public class UsersLogin
    {
    }
}
