namespace Common.Providers.Users
{
    public interface IUserProvider
    {
    }
}
