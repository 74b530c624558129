namespace Common.Updaters.Users
{
    public class UserUpdater : IUserUpdater
    {
    }
}
