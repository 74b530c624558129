namespace Common.Providers.Users
{
    public class UserProvider : IUserProvider
    {
    }
}
